/*
 * Player sprite model whose prefab constructor marks it as the local player's model, so its
 * effects bypass the shared effect cap. When a character-type model loads, its non-effect
 * renderers get the occlusion character shader. Destory switches them back to the plain character
 * shader before the base classes release the item.
 */
using UnityEngine; 
namespace Game.Brivotra
{
    public class NxPlayerModel : NxSpriteModel
    {
        public NxPlayerModel(GameModelItem item)
            : base(item)
        {
        }

        public NxPlayerModel(string strModePrefab, string strItemPoolType)
            : base(strModePrefab, strItemPoolType, true, OnModelLoaded)
        {
        }

        /// <summary>
        /// Static because an instance method cannot be passed in the base-constructor call; it
        /// reads the pool type from the loaded item, not from this instance.
        /// </summary>
        private static void OnModelLoaded(GameModelItem modelItem,object data = null)
        {
            GameModelPool.PoolTypeVo pt = GameModelPool.GetPoolType(modelItem.itemPoolType);
            if (pt.bCharacter)
            {
                var rendererList = modelItem.gameObject.GetComponentsInChildren<Renderer>();

                foreach (var rend in rendererList)
                {
                    // 特效不调shader
                    if (
                        null == rend.gameObject.GetComponent<ParticleSystem>() &&
                        null == rend.gameObject.GetComponent<NcEffectBehaviour>() &&
                        null == rend.gameObject.GetComponent<TrailRenderer>()
                    )
                    {
                        // Reading rend.material gives each renderer its own material instance in
                        // Unity before the shader is swapped.
                        rend.material.shader = ShaderManager.Instance.GetShader("Custom/nx_character_occlusion");
                    }
                }
            }
        }

        public override void Destory()
        {
            if(null != m_gameItem)
            {
                GameModelPool.PoolTypeVo pt = GameModelPool.GetPoolType(m_gameItem.itemPoolType);
                if (pt.bCharacter)
                {
                    var rendererList = m_gameItem.gameObject.GetComponentsInChildren<Renderer>();

                    if (null != rendererList)
                    {
                        foreach (var rend in rendererList)
                        {
                            if (
                                null == rend.gameObject.GetComponent<ParticleSystem>() &&
                                null == rend.gameObject.GetComponent<NcEffectBehaviour>() &&
                                null == rend.gameObject.GetComponent<TrailRenderer>()
                                )
                            {
                                // Restores the plain character shader on the same renderer set
                                // that OnModelLoaded changed, before base.Destory releases the
                                // item.
                                rend.material.shader = ShaderManager.Instance.GetShader("Custom/nx_character");
                            }
                        }
                    }
                }
            }
           

            base.Destory();
        }
    }
}
