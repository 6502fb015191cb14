/*
 * Swaps one shader onto a model's plain renderers for a fixed 0.1 s when it is hit, then restores
 * the original shaders. OnStart records each material's old shader, OnRender only counts time, and
 * OnEnd puts the saved shaders back.
 */
namespace Game.Brivotra
{
    using System.Collections.Generic;
    using UnityEngine;

    public class BeAttackShaderEffect : IShaderEffect
    {
        private string m_shaderName;

        /// <summary>
        /// The length is fixed; the constructor does not read its param string.
        /// </summary>
        private float m_totalTime = 0.1f;
        private float m_elapseTime;

        private GameModelItem m_gameItem;
        private Dictionary<Material, Shader> m_oldMaterialDic = new Dictionary<Material, Shader>();
        private Vector4 m_color = new Vector4(1.0f, 1.0f, 1.0f, 0.0f);

        public BeAttackShaderEffect(string shaderName, string param)
        {
            m_shaderName = shaderName;
        }

        public void OnStart(GameModelItem gameItem)
        {
            m_gameItem = gameItem;
            Shader shader = ShaderManager.Instance.GetShader(m_shaderName);
            if (null != m_gameItem)
            {
                Renderer[] renders = m_gameItem.gameObject.GetComponentsInChildren<Renderer>();
                foreach (Renderer render in renders)
                {
                    ParticleSystem particle = render.gameObject.GetComponent<ParticleSystem>();
                    NcEffectBehaviour effect = render.gameObject.GetComponent<NcEffectBehaviour>();
                    TrailRenderer trail = render.gameObject.GetComponent<TrailRenderer>();
                    // Particle, NcEffectBehaviour and trail renderers keep their own shaders. Only
                    // the other renderers are swapped and recorded.
                    if (null == particle && null == effect && null == trail)
                    {
                        m_oldMaterialDic.Add(render.material, render.material.shader);
                        render.material.shader = shader;
                    }
                }
            }
        }
        public bool OnProcess(float curTime, float tick)
        {
            return false;
        }

        public bool OnRender(float curTime, float tick)
        {
            m_elapseTime += tick;
            // With ticks of 0.033 s the total is 0.099 after three calls, so the fourth call
            // (0.132) is the first to return true.
            return m_elapseTime >= m_totalTime ? true : false;
        }

        public void OnEnd()
        {
            foreach (KeyValuePair<Material, Shader> item in m_oldMaterialDic)
            {
                item.Key.shader = item.Value;
            }
        }

        public void OnPause()
        {
        }

        public void OnResume()
        {
        }
    }
}
