/*
 * Fades the alpha of a UIWidget found through NxUICommonTools.GetChild on the target,
 * interpolating linearly from `from` to `to` as NxTween progress advances. When no widget is
 * found, reads return 1 and writes are ignored.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class NxTweenAlpha:NxTween
    {
        private UIWidget m_widget;
        public float from;
        public float to;

        public NxTweenAlpha()
        {
            from = 1f;
            to = 1f;
        }

        public static NxTweenAlpha Begin (GameObject go , float duration ,float toAlpha)
        {
            // The start alpha is read before the base Begin, because the reset inside it writes
            // the default from value of 1 onto the widget; the assignment to value below then
            // restores the real start.
            UIWidget current = NxUICommonTools.GetChild<UIWidget>(go);
            float startAlpha = (null != current) ? current.alpha : 1f;
            NxTweenAlpha twee = Begin<NxTweenAlpha>(go, duration);
            twee.from = startAlpha;
            twee.value = twee.from;
            twee.to = toAlpha;
            return twee;
        }


        public float value
        {
            get
            {
                return  (null != m_widget) ? m_widget.alpha : 1f;
            }
            set
            {
                if (null != m_widget) m_widget.alpha = value;
            }
        }
            

        //重写父类.
        public override GameObject go { get{ return m_go; } 
            set
            {
                m_go = value;
                m_widget = NxUICommonTools.GetChild<UIWidget>(this.m_go); 
            }
        }
       
        //继承自父类.
        public override void ResetToBeginning() { base.ResetToBeginning(); this.value = this.from; }

        protected override void OnUpdate(float factor, bool isFinished) { this.value = this.from * (1f - factor) + this.to * factor; }

    }
}
