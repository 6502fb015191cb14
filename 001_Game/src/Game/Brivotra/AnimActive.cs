/*
 * Plays one named animation for a fixed time on every legacy Animation and Animator under a scene
 * object. OnProcess subtracts each tick from the inherited duration and reports completion at
 * zero. OnEnd then stops the clip and clears the name.
 */
namespace Game.Brivotra
{
    using UnityEngine;

    /// <summary>
    /// 动作表现
    /// </summary>
    public class AnimActive : BaseMapActive
    {
        private string m_anim;
        public string anim { get { return m_anim; } }

        public AnimActive(GameObject obj, string anim,float duration)
            : base(obj,duration)
        {
            m_anim = anim;
        }

        public override void OnStart()
        {
            Animation[] anims = gameObject.GetComponentsInChildren<Animation>();
            int listLength = anims.Length;
            for (int i = 0;i < listLength; i++)
            {
                anims[i].Play(m_anim);
            }

            Animator[] animators = gameObject.GetComponentsInChildren<Animator>();
            listLength = animators.Length;
            for (int i = 0; i < listLength; i++)
            {
                // Uses layer 0 from normalized time 0, so each Animator restarts the state from
                // its first frame.
                animators[i].Play(m_anim, 0, 0.0f);
            }
        }

        public override bool OnProcess(float curTime, float tick)
        {
            // With a duration of 1.5 and ticks of 0.5, the third call brings it to 0 and returns
            // true.
            m_duration -= tick;
            if (m_duration <= 0)
            {
                return true;
            }

            return false;
        }

        public override void OnEnd()
        {
            Animation[] anims = gameObject.GetComponentsInChildren<Animation>();
            int listLength = anims.Length;
            for (int i = 0; i < listLength; i++)
            {
                anims[i].Stop(m_anim);
            }

            Animator[] animators = gameObject.GetComponentsInChildren<Animator>();
            listLength = animators.Length;
            for (int i = 0; i < listLength; i++)
            {
                // Animators are not stopped but moved to normalized time 1, which leaves them on
                // the state's last pose.
                animators[i].Play(m_anim, 0, 1.0f);
            }

            m_anim = string.Empty;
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
