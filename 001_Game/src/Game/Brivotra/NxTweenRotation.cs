/*
 * Rotates a Transform in local or world space from one Euler-angle triple to another as NxTween
 * progress advances. By default the three angles are interpolated one component at a time. With
 * quaternionLerp set, it interpolates spherically between the two orientations instead. Both Begin
 * overloads capture the start rotation before the base Begin resets it to the default from (zero
 * angles), then restore it.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class NxTweenRotation:NxTween
    {
        public bool worldSpace = false;
        public bool quaternionLerp = false;
        public Vector3 from = Vector3.zero;
        public Vector3 to = Vector3.zero;

        public NxTweenRotation() { }

        public static NxTweenRotation Begin (GameObject go, float duration, Vector3 to)
        {
            Quaternion localRot = go.transform.localRotation;
            Quaternion worldRot = go.transform.rotation;
            NxTweenRotation tween = NxTween.Begin<NxTweenRotation>(go, duration);
            tween.m_go = go;
            tween.m_trans = go.transform;
            // worldSpace is still false on a new tween, so this overload always reads and drives
            // the local rotation.
            tween.from = (tween.worldSpace ? worldRot : localRot).eulerAngles;
            if (tween.worldSpace) go.transform.rotation = worldRot; else go.transform.localRotation = localRot;
            tween.to = to;
            return tween;
        }

        public static NxTweenRotation Begin(GameObject go, float duration, Vector3 to, bool bworld)
        {
            Quaternion start = bworld ? go.transform.rotation : go.transform.localRotation;
            NxTweenRotation tween = NxTween.Begin<NxTweenRotation>(go, duration);
            tween.m_go = go;
            tween.m_trans = go.transform;
            // from comes from Quaternion.eulerAngles, whose components lie in 0 to 360, so a start
            // of -30 degrees about Y is stored as 330.
            tween.from = start.eulerAngles;
            if (bworld) go.transform.rotation = start; else go.transform.localRotation = start;
            tween.to = to;
            tween.worldSpace = bworld;
            return tween;
        }

        public Vector3 value
        {
            get
            {
                if (worldSpace)
                {
                    return (null != m_trans) ? m_trans.rotation.eulerAngles : Vector3.zero;
                }
                else
                {
                    return (null != m_trans) ? m_trans.localRotation.eulerAngles : Vector3.zero;
                }
            }

            set
            {
                if (null != m_trans)
                {
                    if (worldSpace)
                    {
                        m_trans.rotation = Quaternion.Euler(value);
                    }
                    else
                    {
                        m_trans.localRotation = Quaternion.Euler(value);
                    }
                }
            }
        }

        //继承自父类.
        public override void ResetToBeginning() { base.ResetToBeginning(); this.value = this.from; }

        /// <summary>
        /// Component-wise Lerp follows the raw numbers. From (0,350,0) to (0,10,0) it turns 340
        /// degrees back through 180, while Slerp takes the shorter 20-degree turn through 0.
        /// </summary>
        protected override void OnUpdate(float factor, bool isFinished) { value = quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(this.from), Quaternion.Euler( this.to), factor).eulerAngles : Vector3.Lerp(this.from, this.to, factor); }
    }
    
}
