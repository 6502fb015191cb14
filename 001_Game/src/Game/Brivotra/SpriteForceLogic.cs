/*
 * Force logic of a sprite: it owns the shared TakenMVo force data and, on start, registers its
 * balance and taken states before running the base start. Writing either force through TakenMVo
 * clears the owning logic's bLazy flag.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 精灵受力逻辑
    /// 拥有：受力状态，平衡状态
    /// </summary>
    public class SpriteForceLogic : SpriteStateLogic
    {
        public SpriteForceLogic()
        {
            intLogicName = LogicGroup.Force;
            m_Taken = new TakenMVo(this);
        }

        override public void OnStart()
        {
            // Both states are registered with Blance as their third argument and Taken in their
            // list; only Blance gets the two extra true flags, and Taken gets false.
            RegisterState(ForceStateId.Blance, new ForceStateBlance(), ForceStateId.Blance, new List<int> { ForceStateId.Taken }, true, true);
            RegisterState(ForceStateId.Taken, new ForceStateTaken(), ForceStateId.Blance, new List<int> { ForceStateId.Taken }, false);
            base.OnStart();
        }

        public TakenMVo m_Taken;
    }

    class ForceStateId {
		public static int Taken = 1;
		public static int Blance = 2;
	}

    public class TakenMVo : LogicMVo
    {
        public TakenMVo(BasicObjLogic logic): base(logic)
        {
        }

        public float fltVerForce
        {
            get
            {
                return m_fltVerForce;
            }
            set
            {
                m_fltVerForce = value;
                m_logic.bLazy = false;
            }
        }

        public Vector2 vecHorForce
        {
            get
            {
                return m_vecHorForce;
            }
            set
            {
                m_vecHorForce = value;
                m_logic.bLazy = false;
            }
        }
        /// <summary>
        /// The rate and speed fields are plain fields, so writing them leaves bLazy untouched.
        /// </summary>
        public float fltVerRate = 0.5f;
        public float fltVerSpeed;
        private float m_fltVerForce;
        private Vector2 m_vecHorForce;
        public Vector2 vecHorHeader;
        public float fltHorSpeed;
        public float fltHorRate = 0.5f;
    }
}
