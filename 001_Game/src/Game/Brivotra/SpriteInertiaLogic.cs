/*
 * Inertia logic of a sprite: it owns the SlideMVo that holds slide speed, direction and friction,
 * and on start registers a balance state and a slide state, whose behaviour is in
 * FrictionStateBlance and FrictionStateSlide.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 精灵惯性逻辑
    /// 拥有：惯性状态，平衡状态
    /// </summary>
    public class SpriteInertiaLogic : SpriteStateLogic
    {
        public SpriteInertiaLogic()
        {
            intLogicName = LogicGroup.Inertia;
            m_Slide = new SlideMVo();
        }

        override public void OnStart()
        {
            RegisterState(FrictionStateId.Blance, new FrictionStateBlance(), FrictionStateId.Blance, new List<int> { FrictionStateId.Slide }, true);
            // Slide is registered with an empty list, unlike Blance, which lists Slide.
            RegisterState(FrictionStateId.Slide, new FrictionStateSlide(), FrictionStateId.Blance, new List<int>());
            base.OnStart();
        }

        public SlideMVo m_Slide;
    }

    class FrictionStateId {
		public static int Slide = 1;
		public static int Blance = 2;
	}

    public class SlideMVo
    {
        public float fltSlideSpeed
        {
            get
            {
                return m_fltSlideSpeed;
            }
            set
            {
                m_fltSlideSpeed = value;
            }
        }

        public Vector2 fltSlideHeader
        {
            get
            {
                return m_fltSlideHeader;
            }
            set
            {
                // The direction is stored normalized, so callers may pass any length; a zero
                // vector stays zero, which FrictionStateSlide reads as no slide.
                m_fltSlideHeader = value.normalized;
            }
        }

        public float fltFrictionFactor
        {
            get
            {
                return m_fltFrictionFactor;
            }
            set
            {
                m_fltFrictionFactor = value;
            }
        }

        private float m_fltSlideSpeed;

        private Vector2 m_fltSlideHeader;

        /// <summary>
        /// FrictionStateSlide subtracts this from the speed per unit of tick while on the ground.
        /// </summary>
        private float m_fltFrictionFactor = 10f;
    }
}
