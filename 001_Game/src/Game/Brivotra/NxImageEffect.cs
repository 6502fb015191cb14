/*
 * Camera component that runs a list of screen effects during Unity's image-effect pass. With no
 * effects it copies the source straight to the destination. Otherwise each effect draws from the
 * same source to the same destination, in list order.
 */
namespace Game.Brivotra
{
    using System.Collections.Generic;
    using UnityEngine;

    public class NxImageEffect : MonoBehaviour
    {
        private List<IImageEffect> m_imageEffectList = new List<IImageEffect>();

        void Awake()
        {
        }

        void Start()
        {
        }

        void OnRenderImage(RenderTexture src, RenderTexture dst)
        {
            if (m_imageEffectList.Count == 0)
            {
                Graphics.Blit(src, dst);
                return;
            }
            for (int i = 0; i < m_imageEffectList.Count; i++)
            {
                m_imageEffectList[i].OnRenderImage(src, dst);
            }
        }

        public void AddImageEffect(IImageEffect imageEffect)
        {
            // Adding an effect that is already in the list does nothing, so OnStart runs only for
            // a new effect.
            if (m_imageEffectList.Contains(imageEffect) == false)
            {
                m_imageEffectList.Add(imageEffect);
                imageEffect.OnStart();
            }
        }

        public void RemoveImageEffect(IImageEffect imageEffect)
        {
            // OnEnd runs before the effect is taken out of the list.
            if (m_imageEffectList.Contains(imageEffect) == true)
            {
                imageEffect.OnEnd();
                m_imageEffectList.Remove(imageEffect);
            }
        }
    }
}
