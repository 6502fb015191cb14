/*
 * Animation strategies for hurt items. Each subclass creates a fixed tween list in its
 * constructor, bound to the parent item's object. ResetTween places that object above the hit
 * sprite, then sets up each tween by index and rewinds it. Render advances every tween by the
 * frame delta. The one tween added with isMain true raises the parent's onEnd when it finishes.
 * GetNxTween indices must follow the AddTween order in the same constructor, or the casts fail.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra 
{
    /// <summary>
    /// Holds the tween list and shared direction vectors; its constructor only stores the parent,
    /// so tweens come from subclass constructors.
    /// </summary>
    public class HurtTweenStrategy
    {
        protected SpriteHurtItem m_parent;
        /// <summary>
        /// Normalized from (±1.7, 1.4, 0), whose length is about 2.20, so m_vecRight is about
        /// (0.772, 0.636, 0).
        /// </summary>
        protected static Vector3 m_vecLeft, m_vecRight;
        public HurtTweenStrategy(SpriteHurtItem parent)
        {
            m_parent = parent;
        }
        /// <summary>
        /// Insertion order is the index that GetNxTween reads.
        /// </summary>
        private List<NxTween> m_listTweens = new List<NxTween>();
        public virtual void ResetTween(HurtItemVo hurtVo)
        {

        }
        static HurtTweenStrategy()
        {
            Vector3 vec;
            vec = new Vector3(-1.7f, 1.4f, 0);
            m_vecLeft = vec.normalized;
            vec = new Vector3(1.7f, 1.4f, 0);
            m_vecRight = vec.normalized;
        }

        public void Render(float t, float tick)
        {
            for (int i = 0; i < m_listTweens.Count; i++)
            { 
                m_listTweens[i].Update(tick);
            }
        }

        /// <summary>
        /// The tween keeps whatever object the parent holds at this moment, so the parent's object
        /// must be loaded before the strategy is constructed. ResetTween later reads
        /// tp.go.transform.
        /// </summary>
        protected void AddTween(NxTween tween,bool isMain=false)
        {
            tween.go = this.m_parent.go;
            if (isMain)
            {
                tween.SetOnFinished(OnTweenEnd);
            }
            m_listTweens.Add(tween);
        }

        /// <summary>
        /// Same two-camera projection as NxHurtNumber, but the object is not re-parented.
        /// </summary>
        protected void SetPosition(Vector3 vec)
        {
            Vector3 vecTmp = Camera.main.WorldToScreenPoint(vec);
            vecTmp = UICamera.mainCamera.ScreenToWorldPoint(vecTmp);
            NxUICommonTools.SetPosition(m_parent.go, vecTmp.x, vecTmp.y, 0);
        }
        /// <summary>
        /// Unchecked cast; the index must hold a tween of type T, or InvalidCastException is
        /// thrown.
        /// </summary>
        protected T GetNxTween<T>(int index) where T:NxTween
        {
            return (T)m_listTweens[index];
        }

        protected T GetParent<T>() where T:SpriteHurtItem
        {
            return (T)m_parent;
        }

        /// <summary>
        /// Finish handler of the main tween; the owner is notified only if onEnd is set.
        /// </summary>
        protected void OnTweenEnd()
        {
            if (m_parent.onEnd != null)
            {
                m_parent.onEnd(m_parent);
            }
        }


    }

    /// <summary>
    /// Two-stage diagonal arc: a rise along the outward diagonal, then a fall that mirrors its
    /// vertical part.
    /// </summary>
    public class BaojiTweenStrategy : HurtTweenStrategy
    {
        protected Vector3 m_vecOffsetR;
        protected Vector3 m_vecOffsetL;
        /// <summary>
        /// Index order is 0 rise, 1 fall (main, ends the effect), 2 grow, 3 shrink, 4 fade.
        /// </summary>
        public BaojiTweenStrategy(SpriteHurtItem item)
            : base(item)
        { 
            m_vecOffsetR = new Vector3(0.4f,1.7f,0f);
            m_vecOffsetL = new Vector3(-0.4f,1.7f,0f);
            AddTween(new NxTweenPosition(), false);
            AddTween(new NxTweenPosition(), true);
            AddTween(new NxTweenScale(), false);
            AddTween(new NxTweenScale(), false);
            AddTween(new NxTweenAlpha(), false);
        }

        /// <summary>
        /// The side comes from the attacker-to-victim x sign. For example, an attacker to the left
        /// of the victim gives a positive x, an offset of (0.4, 1.7, 0), a BottomLeft pivot and a
        /// rise along about (0.772, 0.636, 0).
        /// </summary>
        public override void ResetTween(HurtItemVo hurtVo)
        {
            Vector3 r,pos;
            pos = new Vector3(hurtVo.sufferSprite.position.x, hurtVo.sufferSprite.altitude, hurtVo.sufferSprite.position.y);
            if (null == hurtVo.acterSprite)
            {
                r = Vector3.up;
            }
            else
            {
                r = (hurtVo.sufferSprite.position - hurtVo.acterSprite.position).normalized;
            }
            if (0 < r.x)
            {
                pos += m_vecOffsetR;
                r = m_vecRight;
                // The parent must be a SpriteUIHurtLabel, or the cast throws.
                this.GetParent<SpriteUIHurtLabel>().txtNum.pivot = UIWidget.Pivot.BottomLeft;
            }
            else
            {
                pos += m_vecOffsetL;
                r = m_vecLeft;
                this.GetParent<SpriteUIHurtLabel>().txtNum.pivot = UIWidget.Pivot.BottomRight;
            }
            // Done before the tweens so that vecOffset picks up the projected localPosition.
            SetPosition(pos);
            NxTweenPosition tp = this.GetNxTween<NxTweenPosition>(0);
            tp.fltDuration = 0.15f;
            tp.vecOffset = tp.go.transform.localPosition;
            tp.from = Vector3.zero;
            tp.to =   80f * r;
            tp.ResetToBeginning();

            tp = this.GetNxTween<NxTweenPosition>(1);
            tp.fltDelay = 0.35f;
            tp.fltDuration = 0.2f;
            // The fall starts where the rise ends, and its target flips the y of r. With
            // m_vecRight the rise is about (61.8, 50.9, 0) and the fall about (46.3, -38.1, 0).
            tp.vecOffset = tp.go.transform.localPosition+80f*r;
            tp.from = Vector3.zero;
            tp.to = 60f * new Vector3(r.x,-r.y,r.z);
            tp.ResetToBeginning();
            
            // The scale grows from 0.5 to 0.8 during the rise. Then, with delay 0.35 like the
            // fall, it shrinks to 0.4 while alpha fades from 1 to 0.6.
            NxTweenScale ts =  this.GetNxTween<NxTweenScale>(2);
            ts.fltDuration = 0.15f;
            ts.from = Vector3.one * 0.5f;
            ts.to = Vector3.one * 0.8f;
            ts.ResetToBeginning();

            ts = this.GetNxTween<NxTweenScale>(3);
            ts.fltDelay = 0.35f;
            ts.fltDuration = 0.15f;
            ts.from = Vector3.one * 0.8f;
            ts.to = Vector3.one * 0.4f;
            ts.ResetToBeginning();


            NxTweenAlpha ta = this.GetNxTween<NxTweenAlpha>(4);
            ta.fltDelay = 0.35f;
            ta.fltDuration = 0.15f;
            ta.from = 1f;
            ta.to = 0.6f;
            ta.ResetToBeginning();
        }

    }

    /// <summary>
    /// Same tweens and timings as its base. The base constructor runs first with the 1.7 offsets,
    /// and this one overwrites them so the number starts 1.3 above the sprite.
    /// </summary>
    public class NormalHurtTweenStrategy :BaojiTweenStrategy
    {
        public NormalHurtTweenStrategy(SpriteHurtItem item)
            :base(item)
        {
            m_vecOffsetR = new Vector3(0.4f, 1.3f, 0f);
            m_vecOffsetL = new Vector3(-0.4f, 1.3f, 0f);
        }
        
    }

    /// <summary>
    /// Fixed path up and to the left, whatever the attacker's position, starting 2 units above the
    /// sprite.
    /// </summary>
    public class RoleHurtTweenStrategy : HurtTweenStrategy
    {
        /// <summary>
        /// This is (-8, 20, 0), and m_vecPosMove2 is (-4, -10, 0): a rise, then a smaller drop that
        /// keeps drifting left.
        /// </summary>
        private Vector3 m_vecPosMove1 = 20.0f*new Vector3(-0.4f, 1.0f, 0f);
        private Vector3 m_vecPosMove2 = 10f * new Vector3(-0.4f, -1.0f, 0f);
        public RoleHurtTweenStrategy(SpriteHurtItem item)
            : base(item)
        {
            AddTween(new NxTweenPosition(), false);
            AddTween(new NxTweenPosition(), true);
            AddTween(new NxTweenScale(), false);
            AddTween(new NxTweenScale(), false);
            AddTween(new NxTweenAlpha(), false);
        }
        
        public override void ResetTween(HurtItemVo hurtVo)
        {
            Vector3 pos;
            pos = new Vector3(hurtVo.sufferSprite.position.x, hurtVo.sufferSprite.altitude, hurtVo.sufferSprite.position.y);
            pos += new Vector3(0f, 2f, 0f);
            SetPosition(pos);
            NxTweenPosition tp = this.GetNxTween<NxTweenPosition>(0);
            tp.fltDuration = 0.3f;
            tp.vecOffset = tp.go.transform.localPosition;
            tp.from = Vector3.zero;
            tp.to = m_vecPosMove1;
            tp.ResetToBeginning();

            tp = this.GetNxTween<NxTweenPosition>(1);
            tp.fltDelay = 0.3f;
            tp.fltDuration = 0.2f;
            // The second move starts from the end of the first.
            tp.vecOffset = tp.go.transform.localPosition + m_vecPosMove1;
            tp.from = Vector3.zero;
            tp.to = m_vecPosMove2;
            tp.ResetToBeginning();

            // Pops from 0.5 to 1 in 0.1, then shrinks to 0.4 over 0.5 from delay 0.1.
            NxTweenScale ts = this.GetNxTween<NxTweenScale>(2);
            ts.fltDuration = 0.1f;
            ts.from = Vector3.one * 0.5f;
            ts.to = Vector3.one*1f;
            ts.ResetToBeginning();

            ts = this.GetNxTween<NxTweenScale>(3);
            ts.fltDelay = 0.1f;
            ts.fltDuration = 0.5f;
            ts.from = Vector3.one*1f;
            ts.to = Vector3.one * 0.4f;
            ts.ResetToBeginning();


            NxTweenAlpha ta = this.GetNxTween<NxTweenAlpha>(4);
            ta.fltDelay = 0.3f;
            ta.fltDuration = 0.15f;
            ta.from = 1f;
            ta.to = 0.5f;
            ta.ResetToBeginning();
        }
    }

    /// <summary>
    /// Rises straight up in two moves: 40 units over 0.2, then another 90 from delay 0.4, ending
    /// 130 units above the start.
    /// </summary>
    public class AddHpTweenStrategy : HurtTweenStrategy
    {
        public AddHpTweenStrategy(SpriteHurtItem item)
            : base(item)
        {
            AddTween(new NxTweenPosition(), false);
            AddTween(new NxTweenPosition(), true);
            AddTween(new NxTweenScale(), false);
            AddTween(new NxTweenScale(), false);
            AddTween(new NxTweenAlpha(), false);
        }

        public override void ResetTween(HurtItemVo hurtVo)
        {
            Vector3 pos;
            pos = new Vector3(hurtVo.sufferSprite.position.x, hurtVo.sufferSprite.altitude, hurtVo.sufferSprite.position.y);
            pos +=  new Vector3(0f, 1.5f, 0f);
            SetPosition(pos);
            
            NxTweenPosition tp = this.GetNxTween<NxTweenPosition>(0);
            tp.fltDuration = 0.2f;
            tp.vecOffset = tp.go.transform.localPosition;
            tp.from = Vector3.zero;
            tp.to = 40.0f * Vector3.up;
            tp.ResetToBeginning();

            tp = this.GetNxTween<NxTweenPosition>(1);
            tp.fltDelay = 0.4f;
            tp.fltDuration = 0.4f;
            // Chains onto the first move's end point.
            tp.vecOffset = tp.go.transform.localPosition + 40.0f * Vector3.up;
            tp.from = Vector3.zero;
            tp.to = 90f * Vector3.up;
            tp.ResetToBeginning();
            

            // Grows from 0.5 to 1 and back to 0.5 within the first 0.2.
            NxTweenScale ts = this.GetNxTween<NxTweenScale>(2);
            ts.fltDuration = 0.1f;
            ts.from = Vector3.one * 0.5f;
            ts.to = Vector3.one * 1f;
            ts.ResetToBeginning();

            ts = this.GetNxTween<NxTweenScale>(3);
            ts.fltDelay = 0.1f;
            ts.fltDuration = 0.1f;
            ts.from = Vector3.one * 1f;
            ts.to = Vector3.one * 0.5f;
            ts.ResetToBeginning();


            NxTweenAlpha ta = this.GetNxTween<NxTweenAlpha>(4);
            ta.fltDelay = 0.5f;
            ta.fltDuration = 0.3f;
            ta.from = 1f;
            ta.to = 0.5f;
            ta.ResetToBeginning();
        }
    }

    /// <summary>
    /// A single outward diagonal move, which is also the main tween, with a scale pulse and a fade.
    /// </summary>
    public class AvoidTweenStrategy : HurtTweenStrategy
    {
        protected Vector3 m_vecOffsetR;
        protected Vector3 m_vecOffsetL;
        public AvoidTweenStrategy(SpriteHurtItem item)
            : base(item)
        {
            m_vecOffsetR = new Vector3(0.5f, 0.9f, 0f);
            m_vecOffsetL = new Vector3(-0.5f, 0.9f, 0f);
            AddTween(new NxTweenPosition(), true);
            AddTween(new NxTweenScale(), false);
            AddTween(new NxTweenScale(), false);
            AddTween(new NxTweenAlpha(), false);
        }

        public override void ResetTween(HurtItemVo hurtVo)
        {
            Vector3 r, pos;
            pos = new Vector3(hurtVo.sufferSprite.position.x, hurtVo.sufferSprite.altitude, hurtVo.sufferSprite.position.y);
            if (null == hurtVo.acterSprite)
            {
                r = Vector3.up;
            }
            else
            {
                r = (hurtVo.sufferSprite.position - hurtVo.acterSprite.position).normalized;
            }
            if (0 < r.x)
            {
                pos += m_vecOffsetR;
                r = m_vecRight;
            }
            else
            {
                pos += m_vecOffsetL;
                r = m_vecLeft;
            }
            SetPosition(pos);
            NxTweenPosition tp = this.GetNxTween<NxTweenPosition>(0);
            tp.fltDuration = 0.4f;
            tp.vecOffset = tp.go.transform.localPosition;
            tp.from = Vector3.zero;
            // With m_vecRight this is about (61.8, 50.9, 0) over 0.4.
            tp.to = 80f*r;
            tp.ResetToBeginning();

            // Scale pulses from 1 to 2 in 0.1, then back to 1 over 0.3.
            NxTweenScale ts = this.GetNxTween<NxTweenScale>(1);
            ts.fltDuration = 0.1f;
            ts.from = Vector3.one ;
            ts.to = Vector3.one *2f;
            ts.ResetToBeginning();

            ts = this.GetNxTween<NxTweenScale>(2);
            ts.fltDelay = 0.1f;
            ts.fltDuration = 0.3f;
            ts.from = Vector3.one * 2f;
            ts.to = Vector3.one ;
            ts.ResetToBeginning();
            
            NxTweenAlpha ta = this.GetNxTween<NxTweenAlpha>(3);
            ta.fltDelay = 0.15f;
            ta.fltDuration = 0.25f;
            ta.from = 1f;
            ta.to = 0.5f;
            ta.ResetToBeginning();
        }
    }

    /// <summary>
    /// The main tween is the alpha fade at index 2, so the effect ends when the fade does.
    /// </summary>
    public class BufferTweenStrategy : HurtTweenStrategy
    {
        protected Vector3 m_vecOffsetR;
        protected Vector3 m_vecOffsetL;
        private static Vector3 RightOffset = new Vector3(50, 0f, 0f);
        public BufferTweenStrategy(SpriteHurtItem item): base(item)
        {   
            AddTween(new NxTweenScale(), false);
            AddTween(new NxTweenScale(), false);
            AddTween(new NxTweenAlpha(), true);
            AddTween(new NxTweenPosition(),false);
        }

        public override void ResetTween(HurtItemVo hurtVo)
        {
            Vector3 pos;
            // Anchored 1.2 units above the sprite's altitude, with no sideways choice.
            pos = new Vector3(hurtVo.sufferSprite.position.x, hurtVo.sufferSprite.altitude+1.2f, hurtVo.sufferSprite.position.y);
            SetPosition(pos);
            
            NxTweenScale ts = this.GetNxTween<NxTweenScale>(0);
            ts.fltDuration = 0.1f;
            ts.from = Vector3.one;
            ts.to = Vector3.one * 2f;
            ts.ResetToBeginning();

            ts = this.GetNxTween<NxTweenScale>(1);
            ts.fltDelay = 0.15f;
            ts.fltDuration = 0.15f;
            ts.from = Vector3.one * 2f;
            ts.to = Vector3.one;
            ts.ResetToBeginning();



            NxTweenAlpha ta = this.GetNxTween<NxTweenAlpha>(2);
            ta.fltDelay = 0.15f;
            ta.fltDuration = 0.2f;
            ta.from = 1f;
            ta.to = 0.5f;
            ta.ResetToBeginning();

            NxTweenPosition tp = this.GetNxTween<NxTweenPosition>(3);
            tp.fltDuration = 0.1f;
            // The move starts 50 units to the right of the projected point and rises 80 units in
            // 0.1.
            tp.vecOffset = tp.go.transform.localPosition + RightOffset;
            tp.from = Vector3.zero;
            tp.to = 80f * Vector3.up;
            tp.ResetToBeginning();
        }
    }
}
