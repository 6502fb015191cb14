/*
 * Lazily creates one shared ActiveManager and looks up ActiveInfoConfigVo entries by name in its
 * public dictionary; the animator dictionary sits beside it and is not read here.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class ActiveManager
    {
        private static ActiveManager manager = null;
        public Dictionary<string,ActiveInfoConfigVo> activeInfoDic = new Dictionary<string,ActiveInfoConfigVo>();
        public Dictionary<string, AnimatorInfoConfigVo> animatorInfoDic = new Dictionary<string, AnimatorInfoConfigVo>();

        public static ActiveManager Instance
        {
            get
            {
                // Created on first access, and Init runs once right after construction; Init has
                // an empty body.
                if (manager == null)
                {
                    manager = new ActiveManager();
                    manager.Init();
                }
                return manager;
            }
        }

        private void Init()
        {
        }

        public ActiveInfoConfigVo GetActiveVo(string name)
        {
            ActiveInfoConfigVo vo = null;
            // When the name is absent, vo keeps its initial null, so callers get null rather than
            // an exception.
            if (activeInfoDic.TryGetValue(name, out vo))
            {
                return vo;
            }
            return vo;
        }
    }
}
