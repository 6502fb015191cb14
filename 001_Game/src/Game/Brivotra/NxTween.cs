/*
 * Drives a 0-to-1 progress value over time for a target GameObject, and lets subclasses map that
 * value onto a property through the virtual OnUpdate. A caller creates a tween with the generic
 * Begin, then calls Update with the elapsed seconds every frame; the tween never ticks by itself.
 * Update first uses up fltDelay, then advances progress at 1/duration per second. When progress
 * reaches 1, it reports the finished state once and runs the finish callbacks. After that, Update
 * does nothing until ResetToBeginning.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class NxTween
    {
        /// <summary>
        /// Non-null only while the finish callbacks run, so a callback can read which tween just
        /// finished.
        /// </summary>
        public static NxTween current;
        public List<EventDelegate> onFinished = new List<EventDelegate>();
        public float fltDelay = 0f;

        protected GameObject m_go;
        protected Transform m_trans;

        protected float m_fltDuration = 1f;               //动画执行时间.
        protected float m_fltAmountPerDelta = 1000f;      //动画每帧执行的数值控制，

        private float m_fltValue = 0f;                  //数值
        private float m_fltStartTime = 0f;              //起始时间戳
        /// <summary>
        /// True while the tween is still advancing; set to false once it has finished.
        /// </summary>
        private bool m_bDisable = true;                 //update是否执行.


        /// <summary>
        /// T needs a public parameterless constructor for Activator. The go setter is virtual, so a
        /// subclass override runs; m_trans is set again afterwards because the NxTweenAlpha
        /// override does not set it. ResetToBeginning runs last and writes the subclass's
        /// still-default from value onto the target, which is why subclass Begin methods read the
        /// start state first.
        /// </summary>
        public static T Begin<T>(GameObject go, float duration) where T : NxTween
        {
            T tweenObj = (T)Activator.CreateInstance(typeof(T));

            tweenObj.go = go;
            tweenObj.m_trans = go.transform;
            tweenObj.fltDuration = duration;
            tweenObj.ResetToBeginning();

            return tweenObj;
        }

        public float fltDuration
        {
            set
            {
                // Progress per second: a duration of 2 gives 0.5, so 2 seconds of ticks reach 1. A
                // zero or negative duration gives 1000, which finishes on the first tick of at
                // least 0.001.
                m_fltAmountPerDelta = (0f < value) ? (1f / value) : 1000f;
                m_fltDuration = value;
            }
        }

        public float fltValue
        {
            get{return this.m_fltValue;}
        }

        public virtual GameObject go 
        { 
            get{return this.m_go;}
            set
            {
                this.m_go = value;
                this.m_trans = value.transform;
            }
        }


        /// <summary>
        /// Tween-回调
        /// </summary>
        public void SetOnFinished(EventDelegate.Callback del)         { EventDelegate.Set(this.onFinished, del); }

        public void SetOnFinished(EventDelegate del)                  { EventDelegate.Set(this.onFinished, del); }

        public void AddOnFinished(EventDelegate.Callback del)         { EventDelegate.Add(this.onFinished, del); }

        public void RemoveOnFinished(EventDelegate del)               { if (null != onFinished) { this.onFinished.Remove(del);}}

        public virtual void ResetToBeginning()
        {
            this.m_fltValue = 0f;
            this.m_fltStartTime = 0f;
            m_bDisable = true;
        }

        public void Update(float tick)
        {
            // m_fltStartTime only counts delay time. With fltDelay 0.5 and ticks of 0.3, the first
            // two ticks are used up (0.3, then 0.6) and progress starts on the third.
            if (m_fltStartTime < fltDelay)
            {
                m_fltStartTime += tick;
                return;
            }
            
            if (m_bDisable)
            {
                if (1f > m_fltValue)
                {
                    // Progress can pass 1 here. With duration 0.5 and ticks of 0.3, progress goes
                    // to 0.6 and then 1.2, and 1.2 is passed with isFinished false; the next tick
                    // clamps it to 1 and finishes.
                    m_fltValue += m_fltAmountPerDelta * tick;
                    OnUpdate(m_fltValue, false);
                }
                else
                {
                    m_fltValue = 1f;
                    m_bDisable = false;
                    
                    OnUpdate(m_fltValue, true);

                    current = this;
                    for (int i =0; i < onFinished.Count; i++)
                    {
                        onFinished[i].Execute();
                    }
                    current = null;
                }
            }
        }



        //通知子类更新自身。
        protected virtual void OnUpdate(float factor, bool isFinished) { }
    }
    
}
