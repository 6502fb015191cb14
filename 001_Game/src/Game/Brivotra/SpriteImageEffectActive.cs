/*
 * Attaches a full-screen effect to the main camera while an action on a model runs. The
 * constructor picks the effect from the configured name, and OnStart registers it on the camera's
 * NxImageEffect component. Process, render, pause and resume are passed through to the effect, and
 * OnEnd ends it and removes it from the camera.
 */
namespace Game.Brivotra
{
    using UnityEngine;

    public class ImageEffectType
    {
        /// <summary>
        /// The configured name that selects GreyImageEffect.
        /// </summary>
        public const string GreyScale = "nx_grey_scale";
    }

    public class SpriteImageEffectActive : BaseSpriteActive
    {
        private ImageEffectItemConfigVo m_vo;
        private IImageEffect m_imageEffect;

        public SpriteImageEffectActive(ImageEffectItemConfigVo vo)
        {
            m_vo = vo;
            switch (m_vo.name)
            {
                case ImageEffectType.GreyScale:
                    m_imageEffect = new GreyImageEffect(m_vo.name, m_vo.param);
                    break;
                // Any other name leaves m_imageEffect null, and then every hook below does
                // nothing.
                default:
                    break;
            }
        }

        private NxImageEffect imageEffectScript
        {
            get
            {
                // Adds NxImageEffect to Camera.main the first time it is needed, so the main
                // camera must exist whenever this property is read.
                NxImageEffect imageEffect = Camera.main.gameObject.GetComponent<NxImageEffect>();
                if (null == imageEffect)
                {
                    imageEffect = Camera.main.gameObject.AddComponent<NxImageEffect>();
                }

                return imageEffect;
            }
        }

        public override void OnStart(GameModelItem gameItem)
        {
            base.OnStart(gameItem);

            if (null != m_imageEffect)
            {
                imageEffectScript.AddImageEffect(m_imageEffect);
                m_imageEffect.OnStart();
            }
        }

        public override void OnEnd()
        {
            if (null != m_imageEffect)
            {
                m_imageEffect.OnEnd();
                imageEffectScript.RemoveImageEffect(m_imageEffect);
                // Cleared so a second OnEnd does nothing.
                m_imageEffect = null;
            }
        }

        public override bool OnProcess(float curTime, float tick)
        {
            if (null != m_imageEffect)
            {
                m_imageEffect.OnProcess(curTime, tick);
            }

            return false;
        }

        public override bool OnRender(float curTime, float tick)
        {
            if (null != m_imageEffect)
            {
                m_imageEffect.OnRender(curTime, tick);
            }

            // Returns false whatever the effect reports, so ending is left to the caller.
            return false;
        }

        public override void OnPause()
        {
            if (null != m_imageEffect)
            {
                m_imageEffect.OnPause();
            }
        }

        public override void OnResume()
        {
            if (null != m_imageEffect)
            {
                m_imageEffect.OnResume();
            }
        }

        public override bool IsActiving()
        {
            return false;
        }
    }
}
