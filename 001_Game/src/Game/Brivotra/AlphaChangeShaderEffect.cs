/*
 * Fades a model in or out over a set time. It puts one shader on the model's plain renderers and
 * sets that shader's "alpha" float on each render tick. OnStart swaps the shaders and remembers
 * the old ones. OnRender moves the fade forward and reports when it is done. OnEnd puts the
 * original shaders back, so it has to run after OnStart for the model to get its own look again.
 */
namespace Game.Brivotra
{
    using System.Collections.Generic;
    using UnityEngine;

    public class AlphaChangeShaderEffect : IShaderEffect
    {
        private string m_shaderName;
        private bool m_isFade;

        private float m_totalTime;
        private float m_elapseTime;

        private GameModelItem m_gameItem;
        /// <summary>
        /// Each key is a renderer's material and each value is the shader it had before the swap;
        /// OnRender sets alpha through these keys and OnEnd restores from the values.
        /// </summary>
        private Dictionary<Material, Shader> m_oldMaterialDic = new Dictionary<Material, Shader>();
        private float m_alpha;

        public AlphaChangeShaderEffect(string shaderName, string param)
        {
            m_shaderName = shaderName;

            // param holds the mode and then the seconds, as in "0;2". A mode of 0 fades out and
            // any other integer fades in. If there are fewer than two parts, or a part is not a
            // number, the constructor throws.
            string[] arr = param.Split(';');
            m_isFade = int.Parse(arr[0]) == 0 ? true : false;
            m_totalTime = float.Parse(arr[1]);
        }

        public void OnStart(GameModelItem gameItem)
        {
            m_gameItem = gameItem;
            Shader shader = ShaderManager.Instance.GetShader(m_shaderName);
            if (null != m_gameItem)
            {
                Renderer[] renders = m_gameItem.gameObject.GetComponentsInChildren<Renderer>();
                for (int i = 0; i < renders.Length; ++i)
                {
                    ParticleSystem particle = renders[i].gameObject.GetComponent<ParticleSystem>();
                    NcEffectBehaviour effect = renders[i].gameObject.GetComponent<NcEffectBehaviour>();
                    TrailRenderer trail = renders[i].gameObject.GetComponent<TrailRenderer>();
                    // Particle, NcEffectBehaviour and trail renderers keep their own shaders.
                    if (null == particle && null == effect && null == trail)
                    {
                        m_oldMaterialDic.Add(renders[i].material, renders[i].material.shader);
                        renders[i].material.shader = shader;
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
            if (m_isFade)
            {
                // For "0;2", alpha is 1 - 0.25 = 0.75 after 0.5 s. A fade in gives 0.25 at the
                // same point.
                m_alpha = Mathf.Clamp(1.0f - (m_elapseTime / m_totalTime), 0.0f, 1.0f);
            }
            else
            {
                m_alpha = Mathf.Clamp(m_elapseTime / m_totalTime, 0.0f, 1.0f);
            }

            foreach (KeyValuePair<Material, Shader> item in m_oldMaterialDic)
            {
                item.Key.SetFloat("alpha",m_alpha);
            }

            // Turns true once elapsed time reaches the total; the caller uses that to end the
            // effect.
            return m_elapseTime >= m_totalTime ? true : false;
        }

        /// <summary>
        /// Hides the model after a fade out, before shaders are restored.
        /// </summary>
        public void OnEnd()
        {
            if(m_isFade && null != m_gameItem)
            {
                m_gameItem.HideItem();
            }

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
