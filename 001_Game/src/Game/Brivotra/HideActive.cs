/*
 * Turns a scene object off as soon as the action starts. OnProcess returns false, so the action
 * does not finish by itself, and OnEnd leaves the object off.
 */
namespace Game.Brivotra
{
    using UnityEngine;

    public class HideActive : BaseMapActive
    {
        public HideActive(GameObject obj,float duration): base(obj,duration)
        {
        }

        public override void OnStart()
        {
            gameObject.SetActive(false);
        }

        public override bool OnProcess(float curTime,float tick)
        {
            return false;
        }

        public override void OnEnd()
        {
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
