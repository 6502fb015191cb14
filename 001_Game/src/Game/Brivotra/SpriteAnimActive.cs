/*
 * Plays one Animator state on a model at a configured speed and reports the action as running
 * while that state plays. OnStart finds the model's Animator and starts the state. OnRender ends
 * the action once IsActiving turns false. Pause, resume and SetSpeed change the Animator speed
 * through m_finalSpeed.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class SpriteAnimActive : BaseSpriteActive
	{
		private float m_finalSpeed;
        private AnimItemConfigVo m_vo;
        private Animator m_anim;
        private string m_active;

        public SpriteAnimActive(AnimItemConfigVo vo,string active)
        {
            m_vo = vo;
            m_finalSpeed = m_vo.speed;
            m_active = active;
        }

        public override void OnStart(GameModelItem gameItem)
        {
            base.OnStart(gameItem);

            //  获取动画组件.
            if (null != m_gameItem)
            {
                // Looked up once and cached, so a later OnStart reuses the same Animator.
                if (null == m_anim)
                {
                    m_anim = m_gameItem.gameObject.GetComponentInChildren<Animator>();
                }
            }

            if (null != m_anim)
            {
                // An idle state that is already playing is left alone rather than restarted, and
                // its speed is not changed.
                if (m_anim.GetCurrentAnimatorStateInfo(0).IsName(m_vo.name) && m_vo.name.Contains("idle"))
                {
                    return;
                }

                m_anim.speed = m_finalSpeed;
                m_anim.Play(m_vo.name, 0, 0.0f);
            }
        }

        public override void OnEnd()
        {
        }

        public override bool OnProcess(float curTime, float tick)
        {
           
            return false;
        }

        public override bool OnRender(float curTime, float tick)
        {
            return !IsActiving();
        }

        public override void OnPause()
        {
            if (null != m_anim)
            {
                m_anim.speed = 0;
            }
        }

        public override void OnResume()
        {
            if (null != m_anim)
            {
                m_anim.speed = m_finalSpeed;
            }
        }

        public override bool IsActiving()
        {
            if (null != m_anim)
            {
                AnimatorStateInfo info = m_anim.GetCurrentAnimatorStateInfo(0);
                // Running while layer 0 is in the named state with normalized time strictly
                // between 0 and 1, such as 0.4 but not 1.0. For an action whose name contains
                // "idle", being in the named state is enough.
                if ((info.IsName(m_vo.name) && info.normalizedTime > 0 && info.normalizedTime < 1.0f) || (info.IsName(m_vo.name) && m_active.Contains("idle")))
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsExistAnim(string name)
        {
            if (null != m_anim)
            {
                // Compares the names of the clips in layer 0's current state.
                AnimationInfo[] clip = m_anim.GetCurrentAnimationClipState(0); 
           
                for (int i = 0; i < clip.Length; ++i)
                {
                    if (clip[i].clip.name == name)
                        return true; 
                }
            }
            return false;
        }

        public override void SetSpeed(float speed)
        {
            if (null != m_anim)
            {
                // With a configured speed of 1.2 and a factor of 0.5 this gives 0.6. Without an
                // Animator the factor is not kept.
                m_finalSpeed = m_vo.speed * speed;
                m_anim.speed = m_finalSpeed;
            }
        }
	}
}
