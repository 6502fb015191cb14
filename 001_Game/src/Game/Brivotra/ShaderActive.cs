/*
 * Holds a shader name and a table of string parameters for a scene object. Its start, end, pause
 * and resume hooks change nothing on the object. OnProcess returns false, so the action does not
 * finish by itself, and IsActiving returns true.
 */
namespace Game.Brivotra
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// 材质表现
    /// </summary>
    public class ShaderActive : BaseMapActive
    {
        private string m_shaderName;
        private Dictionary<string, string[]> m_paramList;

        public ShaderActive(GameObject obj, string shaderName,float duration, Dictionary<string, string[]> paramList)
            : base(obj, duration)
        {
            m_shaderName = shaderName;
            m_paramList = paramList;
        }

        public override void OnStart()
        {
        }

        public override bool OnProcess(float curTime, float tick)
        {
            return false;
        }

        public override void OnEnd()
        {
        }

        public override void OnPause()
        {
        }

        public override void OnResume()
        {
        }

        public override bool IsActiving()
        {
            return true;
        }
    }
}
