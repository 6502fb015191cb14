/*
 * Sprite model with a fixed lifetime: Process adds each tick to timeCount and forwards every frame
 * to the caller's onProcess, which is called without a null check and so must be supplied.
 */
using UnityEngine; 
using System; 

namespace Game.Brivotra
{
    public class NxGodAgentModel : NxSpriteModel
    {
        private Action<float, float> m_onProcess;
        private float timeCount;
        private float existTime;

        public NxGodAgentModel(string strModePrefab, string strItemPoolType, float existTime, Action<float, float> onProcess)
            : base(strModePrefab, strItemPoolType)
        {
            this.timeCount = 0;
            this.m_onProcess = onProcess;
            this.existTime = existTime;
        }

        public override void Process(float curTime, float tick)
        {
            base.Process(curTime, tick);

            this.timeCount += tick;
            m_onProcess(curTime, tick);
        }

        /// <summary>
        /// Reports active for any name while timeCount &lt;= existTime. For example, with existTime
        /// 2 and tick 0.5 it stays true through four Process calls. After that only the current
        /// action matches, and an unloaded model never does.
        /// </summary>
        public override bool IsActiving(string active)
        {
            if (this.timeCount <= this.existTime && !this.m_isFake)
                return true;
            else
            {
                return this.m_active == active && !this.m_isFake;
            }
        }
    }
}
