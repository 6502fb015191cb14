/*
 * Defines the agent a sprite runs against a target sprite, and a factory that chooses the agent
 * type from the target's group tag. The base class exposes the hooks OnCondition, OnStart,
 * OnProcess, OnRender, OnPause, OnResume and OnEnd, plus the two sprite links. Subclasses override
 * these hooks: the base OnCondition refuses and the base OnProcess returns true.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class BaseSpriteDepute
    {
        private NxSpriteObj m_fromSprite = null;
        private NxSpriteObj m_toSprite = null;

        public BaseSpriteDepute()
        {
        }
        /// <summary>
        /// 判断是否可使用代理
        /// </summary>
        public virtual bool OnCondition()
        {
            return false;
        }
        /// <summary>
        /// 开始 
        /// </summary>
        public virtual void OnStart() { }
        /// <summary>
        /// 处理
        /// </summary>
        public virtual bool OnProcess(float curTime, float tick) { return true; }
        /// <summary>
        /// 渲染
        /// </summary>
        public virtual void OnRender(float curTime, float tick) { }
        /// <summary>
        /// 结束
        /// </summary>
        public virtual void OnEnd() { }
        /// <summary>
        /// 暂定
        /// </summary>
        public virtual void OnPause() { }
        /// <summary>
        /// 恢复
        /// </summary>
        public virtual void OnResume() { }

        public virtual NxSpriteObj fromSprite
        {
            get { return m_fromSprite; }
            set { m_fromSprite = value; }
        }
        public virtual NxSpriteObj toSprite
        {
            get { return m_toSprite; }
            set { m_toSprite = value; }
        }
    }

    public class DeputeFactory
    {
        public DeputeFactory()
        {
        }

        /// <summary>
        /// Tags 1 to 4 give a skill agent when the player has a standby skill and auto mode is off,
        /// otherwise a destroy agent. Tag 7 gives a collect agent, tag 5 a task agent, and any
        /// other tag gives null. For tags 1 to 4, fromSprite needs the SkillArm driver and the
        /// Robot logic.
        /// </summary>
        public static BaseSpriteDepute CreateDepute(NxSpriteObj fromSprite, NxSpriteObj toSprite)
        {
            if(toSprite.strGroupTag == 3 || 
                toSprite.strGroupTag == 2 ||
                toSprite.strGroupTag == 1 ||
                toSprite.strGroupTag == 4
                )
            {
                //玩家技能欲释放中，则还是走攻击代理
                if (null != fromSprite.driver<SpritePlayerSkillArmDriver>(DriverGroup.SkillArm).standbySkill && false == fromSprite.logic<PlayerRobotLogic>(LogicGroup.Robot).m_auto.bAutoOpen)
                {
                    return new SpriteSkillDepute();
                }
                else
                {
                    return new SpriteDestoyDepute();
                }
            }
            if(toSprite.strGroupTag == 7)
            {
                return new SpriteCollectDepute();
            }
            if (toSprite.strGroupTag == 5)
            {
                return new SpriteTaskDepute();
            }
            return null;
        }
    }
}

/// <summary>
/// This empty Unity component sits outside Game.Brivotra, so code inside that namespace resolves
/// SpriteCollectDepute to the namespace's own class.
/// </summary>
public class SpriteCollectDepute : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
