/*
 * Plugs a SpriteSkillArm into the sprite's logic lifecycle. OnStart gives the arm its owner, cast
 * to NxSpriteObj, and starts it; OnProcess forwards each tick; OnEnd ends the arm, which clears
 * its skills. The owner must be set before OnStart, and the cast throws if the owner is not an
 * NxSpriteObj.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// 技能逻辑
    public class SpriteSkillArmLogic : BasicObjLogic
    {

        private ISpriteSkillArm m_bodyArm;

        /// 主逻辑 
        public SpriteSkillArmLogic()
            : base()
        {
            intLogicName = 10;
            m_bodyArm = new SpriteSkillArm();
        }

        public ISpriteSkillArm curArm
        {
            get { return m_bodyArm; }
        }

        /// 拥有者 状态(Get,Set)
        public override NxObj objOwner
        {
            get
            {
                return base.objOwner;
            }

            set
            {
                base.objOwner = value;
            }
        }

        public override void OnStart()
        {
            base.OnStart();
            m_bodyArm.objSprite = (NxSpriteObj)objOwner;
            m_bodyArm.Start();
        }

        public override void OnProcess(float curTime, float tick)
        {
            if (null != m_bodyArm)
            {
                m_bodyArm.OnProcess(curTime, tick);
            }
        }

        /// 主逻辑 
        public override void OnEnd()
        {
            if (null != m_bodyArm)
            {
                m_bodyArm.End();
            }
        }
    }
}
