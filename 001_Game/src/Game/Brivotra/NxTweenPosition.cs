/*
 * Moves a Transform's local or world position by linear interpolation between from and to as
 * NxTween progress advances, and adds vecOffset to every position written. Both Begin overloads
 * capture the start position before the base Begin resets the transform to the default from
 * (zero), then restore it.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class NxTweenPosition:NxTween
    {
        public bool worldSpace = false;
        public Vector3 from = Vector3.zero;
        public Vector3 to = Vector3.zero;
        public Vector3 vecOffset = Vector3.zero;

        public NxTweenPosition(){}

        public static NxTweenPosition Begin (GameObject go, float duration, Vector3 pos)
        {
            Vector3 startLocal = go.transform.localPosition;
            Vector3 startWorld = go.transform.position;
            NxTweenPosition tween =  NxTween.Begin<NxTweenPosition>(go, duration);
            tween.m_go = go;
            // worldSpace still has its default of false on a new tween, so this overload always
            // starts and moves in local space.
            tween.from = tween.worldSpace ? startWorld : startLocal;
            if (tween.worldSpace) go.transform.position = startWorld; else go.transform.localPosition = startLocal;
            tween.to = pos;
            return tween;
        }

        public static NxTweenPosition Begin (GameObject go, float duration, Vector3 pos, bool bworld)
        {
            Vector3 start = bworld ? go.transform.position : go.transform.localPosition;
            NxTweenPosition tween =  NxTween.Begin<NxTweenPosition>(go, duration);
            tween.from = start;
            if (bworld) go.transform.position = start; else go.transform.localPosition = start;
            tween.to = pos;
            // worldSpace is assigned last. The start capture and restore above use bworld
            // directly, because the reset inside the base Begin has already written the zero from
            // to the local position.
            tween.worldSpace = bworld;
            return tween;
        }

        public Vector3 value
        {
            get
            {
                return (worldSpace) ? ((null != m_trans) ? m_trans.position : Vector3.zero) : ((null != m_trans) ? m_trans.localPosition : Vector3.zero);

            }
            set
            {
                if (null != m_trans)
                {
                    if (worldSpace)
                    {
                        // vecOffset is added on write but not subtracted on read, so value returns
                        // positions that include the offset, while from and to do not.
                        m_trans.position = (value + vecOffset);
                    }
                    else
                    {
                        m_trans.localPosition = (value + vecOffset); 
                    }
                }
            }
        }

        public override void ResetToBeginning() { base.ResetToBeginning(); this.value = this.from; }

        protected override void OnUpdate(float factor, bool isFinished) { this.value = this.from * (1f - factor) + this.to * factor; }

    }
}
