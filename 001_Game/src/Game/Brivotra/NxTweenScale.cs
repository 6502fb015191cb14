/*
 * Scales a Transform's localScale linearly from one vector to another as NxTween progress
 * advances. Begin reads the current scale first, because the base reset writes the default from
 * value (one) before from is set.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class NxTweenScale : NxTween
	{
		public Vector3 from = Vector3.one;
		public Vector3 to = Vector3.one;

		public NxTweenScale() { }

        public static NxTweenScale Begin(GameObject go, float duration, Vector3 pos) 
		{
			Vector3 start = go.transform.localScale;
			NxTweenScale tween = NxTween.Begin<NxTweenScale>(go, duration);
			tween.from = start;
			tween.value = tween.from;
			tween.to = pos;
			return tween;
		}

		public Vector3 value { get { return (null != m_trans) ? m_trans.localScale : Vector3.one; } set { if (null != m_trans) { m_trans.localScale = value; } } }

		//继承自父类.
		public override void ResetToBeginning() { base.ResetToBeginning(); this.value = this.from; }

		protected override void OnUpdate(float factor, bool isFinished) { this.value = this.from * (1f - factor) + this.to * factor; }

	}
    
}
