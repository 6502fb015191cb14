/*
 * Full-screen grey-scale effect. It raises a "factor" on its material from 0 to 1 over a set time
 * and draws each frame through that material. OnStart must run before OnRender or OnRenderImage,
 * because it creates the material.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 灰度屏幕特效
    /// </summary>
    public class GreyImageEffect : IImageEffect
    {
        private string m_shaderName;
        private string m_param;

        private Material m_material;

        private float m_totalTime;
        private float m_elapseTime;
        private float m_factor;

        public GreyImageEffect(string shaderName, string param)
        {
            m_shaderName = shaderName;
            m_param = param;

            // param holds only the total seconds, such as "2"; text that is not a number throws
            // here.
            m_totalTime = float.Parse(m_param);
        }

        public void OnStart()
        {
            Shader shader = Resources.Load("Shader/Active/" + m_shaderName, typeof(Shader)) as Shader;
            m_material = new Material(shader);
        }

        public bool OnProcess(float curTime, float tick)
        {
            return false;
        }

        public bool OnRender(float curTime, float tick)
        {
            m_elapseTime += tick;
            // With a total of 2 s, 0.5 s elapsed gives a factor of 0.25. From 2 s on the factor
            // stays at 1.
            m_factor = Mathf.Clamp(m_elapseTime/m_totalTime, 0.0f,1.0f);

            m_material.SetFloat("factor",m_factor);

            return m_elapseTime >= m_totalTime ? true : false;
        }

        public void OnEnd()
        {
        }

        public void OnPause()
        {
        }

        public void OnResume()
        {
        }

        public void OnRenderImage(RenderTexture src, RenderTexture dst)
        {
            Graphics.Blit(src, dst, m_material);
        }
    }
}
