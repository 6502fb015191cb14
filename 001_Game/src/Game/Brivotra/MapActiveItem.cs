/*
 * MonoBehaviour that plays a named state or clip on the first Animator or legacy Animation found
 * on its object or children, with Animator taking priority when both exist. The IMapActive
 * lifecycle methods are empty, OnProcess returns true, and IsActiving returns the isActive field.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class MapActiveItem : MonoBehaviour, IMapActive
    {
        public GameObject go;
        public float duration;
        public int activeType;

        public int playType;
        public int playCount;
        public string activeName;

        private bool isActive;
        private float startTime;
        private int leftCount;

        private Animator animator;
        private Animation animation;

        private void Awake()
        {
            // Overwrites any go assigned in the inspector with this component's own object before
            // the component lookups.
            this.go = this.gameObject;

            this.animation = go.GetComponentInChildren<Animation>();
            this.animator = go.GetComponentInChildren<Animator>();
        }

        public void PlayActive(string active)
        {
            if (null != animator)
            {
                animator.Play(active);
            }
            else if (null != animation)
            {
                animation.Play(active);
            }
        }

        /// <summary>
        /// For legacy Animation the clip is rewound first so it restarts from its beginning; the
        /// Animator path is the same as in the one-argument overload.
        /// </summary>
        public void PlayActive(string active, float time)
        {
            if (null != animator)
            {
                animator.Play(active);
            }
            else if (null != animation)
            {
                animation.Rewind(active);
                animation.Play(active);
            }
        }

        public void OnStart()
        {

        }

        public bool OnProcess(float curTime, float tick)
        {
            return true;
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

        public bool IsActiving()
        {
            return isActive;
        }
    }
}
