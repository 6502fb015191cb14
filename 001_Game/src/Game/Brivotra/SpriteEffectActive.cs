/*
 * Spawns a particle or animation effect for a model, keeps it on the model or on one of its bones,
 * and ends it after the configured duration. OnStart picks the prefab path for the given quality
 * and requests it from GameModelPool. The load callback caches the effect's particle systems,
 * animations and NcEffectBehaviours, hides the effect and starts it at m_finalSpeed. OnRender
 * shows and moves the effect each frame and ends the action once IsActiving turns false. OnEnd
 * calls Release on the loaded effect.
 */
using UnityEngine;

namespace Game.Brivotra
{
    //  角色特效表现.
	public class SpriteEffectActive : BaseSpriteActive
	{
        private EffectItemConfigVo m_vo;
        private ParticleSystem[] m_particles;
        private NcEffectBehaviour[] m_effectBehaviours;
        private Animation[] m_animations;
		private float m_finalSpeed;
        private GameModelItem m_item;
        private GameObject m_boneObj;
        private float m_elapseTime;
        private int m_quality;
        /// <summary>
        /// Set once the effect has loaded, or once it is clear that no effect will load. Until then
        /// the duration cannot end the action.
        /// </summary>
        private bool m_isActive;

        public SpriteEffectActive(EffectItemConfigVo vo, int quality)
        {
            m_vo = vo;
            m_finalSpeed = m_vo.speed;
            m_quality = quality;
        }

        public override void OnStart(GameModelItem gameItem)
        {
            base.OnStart(gameItem);

            int quality = m_quality;
            // If the quality has no entry, or its path is empty, nothing loads and m_isActive is
            // set at once, so the action runs only as a timer for the duration.
            if (m_vo.qualityDic.ContainsKey(quality) != false)
            {
                string effectPath = m_vo.qualityDic[quality];
                if (string.IsNullOrEmpty(effectPath) == false)
                {
                    GameModelPool.Instance.GetModel(effectPath, "Effect", (GameModelItem item) =>
                    {
                        m_isActive = true;
                        m_item = item;
                        if(m_item != null && m_gameItem != null)
                        {
                            m_particles = m_item.gameObject.GetComponentsInChildren<ParticleSystem>(true);
                            m_animations = m_item.gameObject.GetComponentsInChildren<Animation>(true);
                            m_effectBehaviours = m_item.gameObject.GetComponentsInChildren<NcEffectBehaviour>(true);
                            // Stays hidden until the next OnRender turns it on.
                            m_item.gameObject.SetActive(false);
                            // An empty bone name places the effect at the model root. Any other
                            // name is searched among the model's transforms, inactive ones
                            // included.
                            if (m_vo.bone == string.Empty)
                            {
                                m_item.gameObject.transform.position = m_gameItem.gameObject.transform.position;
                                m_item.gameObject.transform.rotation = m_gameItem.gameObject.transform.rotation;
                            }
                            else
                            {
                                Transform[] transes = gameItem.gameObject.transform.GetComponentsInChildren<Transform>(true);
                                for (int i = 0; i < transes.Length;++i)
                                {
                                    // The loop does not break, so if several transforms share the
                                    // name the last one found is used. If none match, m_boneObj
                                    // stays null and OnRender follows the model root.
                                    if(m_vo.bone == transes[i].gameObject.name)
                                    {
                                        m_boneObj = transes[i].gameObject;
                                    }
                                }
                            }

                            PlayEffect(true, m_finalSpeed);
                        }
                    }, 0);
                }
                else
                {
                    m_isActive = true;
                }
            }
            else
            {
                m_isActive = true;
            }
        }

        public override void OnEnd()
        {
            if(m_item != null)
            {
                m_item.Release();
                m_item = null;
            }
        }

        public override bool OnProcess(float curTime, float tick)
        {
            return false;
        }

        public override bool OnRender(float curTime, float tick)
        {
            // Time counts from the first OnRender even while the effect is still loading, so a
            // late load gets only the time that is left.
            m_elapseTime += tick;
            if (null != m_item && m_item.gameObject.activeSelf == false)
            {
                m_item.gameObject.SetActive(true);
            }

            if(m_item != null && m_boneObj != null)
            {
                m_item.gameObject.transform.position = m_boneObj.transform.position;
                m_item.gameObject.transform.rotation = m_boneObj.transform.rotation;
            }
            else if (m_item != null && m_gameItem != null)
            {
                m_item.gameObject.transform.position = m_gameItem.gameObject.transform.position;
                m_item.gameObject.transform.rotation = m_gameItem.gameObject.transform.rotation;
            }

            return !IsActiving();
        }

        public override void OnPause()
        {
        }

        public override void OnResume()
        {
        }

		public override bool IsActiving(){
            // Example: with a duration of 2 and the effect loaded, IsActiving turns false once the
            // summed ticks reach 2, and OnRender then returns true.
            if (m_isActive && m_elapseTime >= m_vo.duration)
            {
                return false;
            }
            return true;
		}
		
		public override void SetSpeed(float speed){
            // With a configured speed of 1.5 and a factor of 2 this gives 3. Before the effect
            // loads the arrays are null and nothing changes yet, but the load callback starts the
            // effect at this stored speed.
            m_finalSpeed = m_vo.speed * speed;
            PlayEffect(false, m_finalSpeed);
		}

        /// <summary>
        /// isPlay starts playback as well as setting speed, while false only sets speed. Every part
        /// uses m_finalSpeed.
        /// </summary>
        private void PlayEffect(bool isPlay, float speed)
        {
            if (null != m_particles)
            {
                for (int i = 0; i < m_particles.Length; ++i )
                {
                    ParticleSystem particle = m_particles[i];
                    particle.playbackSpeed = m_finalSpeed;
                    if(isPlay)
                    {
                        particle.Play();
                    }
                }
            }

            if(null != m_animations)
            {
                for(int i = 0;i < m_animations.Length;++i)
                {
                    // Every state on each legacy Animation gets the same speed.
                    foreach (AnimationState animState in m_animations[i])
                    {
                        animState.speed = m_finalSpeed;
                    }

                    if(isPlay)
                    {
                        m_animations[i].Play();
                    }
                }
            }

            if (null != m_effectBehaviours)
            {
                for (int i = 0; i < m_effectBehaviours.Length; ++i)
                {
                    NcEffectBehaviour particle = m_effectBehaviours[i];
                    particle.OnUpdateEffectSpeed(m_finalSpeed, true);
                }
            }
        }
	}
}
