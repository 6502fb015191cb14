/*
 * Runs a shader effect, chosen by the configured name, on a model and forwards the action's
 * lifecycle calls to it. OnRender passes the effect's own done signal back up, so the action ends
 * when the effect's time runs out. OnEnd has the effect restore the model's shaders.
 */
namespace Game.Brivotra
{
    using UnityEngine;

    public class SpriteShaderActive : BaseSpriteActive
    {
        private ShaderItemConfigVo m_vo;
        private IShaderEffect m_shaderEffect;

        public SpriteShaderActive(ShaderItemConfigVo vo)
        {
            m_vo = vo;
            switch (m_vo.name)
            { 
                case "nx_alpha_change":
                    m_shaderEffect = new AlphaChangeShaderEffect("Custom/Active/nx_alpha_change", m_vo.param);
                    break;
                case "nx_character_beattack":
                    m_shaderEffect = new BeAttackShaderEffect("Custom/Active/nx_character_beattack", m_vo.param);
                    break;
                // Any other name leaves m_shaderEffect null, so OnStart does nothing and OnRender
                // returns false.
                default:
                    break;
            }
        }

        public override void OnStart(GameModelItem gameItem)
        {
            base.OnStart(gameItem);

            if(null != m_shaderEffect)
            {
                m_shaderEffect.OnStart(gameItem);
            }
        }

        public override void OnEnd()
        {
            if(null != m_shaderEffect)
            {
                m_shaderEffect.OnEnd();
                // Cleared after the shaders are restored, so a second OnEnd does not restore them
                // again.
                m_shaderEffect = null;
            }
        }

        public override bool OnProcess(float curTime, float tick)
        {
            if(null != m_shaderEffect)
            {
                // The effect's result is not used here.
                m_shaderEffect.OnProcess(curTime, tick);
            }

            return false;
        }

        public override bool OnRender(float curTime, float tick)
        {
            if(null != m_shaderEffect)
            {
                return m_shaderEffect.OnRender(curTime, tick); 
            }

            return false;
        }

        public override void OnPause()
        {
            if(null != m_shaderEffect)
            {
                m_shaderEffect.OnPause();
            }
        }

        public override void OnResume()
        {
            if(null != m_shaderEffect)
            {
                m_shaderEffect.OnResume();
            }
        }
    }
}
