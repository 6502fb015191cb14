/*
 * Base driver for a sprite's appear logic, turning appear commands into flags on the shared
 * SpriteAppearLogic. Death plays a hit action and raises m_Dead, or removes the sprite when it is
 * not shown. Rebirth breaks the death, a suffer request raises m_Suff, and an assist request
 * raises m_Perf when the phase has steps. Subclasses for monsters, players and server sprites add
 * skill handling and reuse fightProxy and DoLocalAttackAction from here.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;


namespace Game.Brivotra
{
    public class SpriteAppearDriver : SpriteSingleDriver<SpriteAppearLogic>
    {
        /// <summary>
        /// Lazily fetched from the PureMVC facade on first use and then kept for the life of the
        /// driver.
        /// </summary>
        private FightingProxy m_fightProxy = null;
        protected FightingProxy fightProxy
        {
            get 
            {
                if (m_fightProxy == null)
                {
                    m_fightProxy = (FightingProxy)Facade.Instance.RetrieveProxy(AppProxyName.Fight);
                }
                return m_fightProxy;
            }
        }

        public SpriteAppearDriver() : base(DriverGroup.Appear, LogicGroup.Appear) {}

        public override void OnStart()
        {
           
        }

        public override void OnEnd()
        {
            
        }

        /// <summary>
        /// Every branch returns null. Subclasses call this for the commands they do not handle
        /// themselves.
        /// </summary>
        public override object OnRequest(int intCmd, RequestArgs args)
        {
            if (intCmd == DriverAppear.Dead)
            {
                SpriteViewLogic view_logic = this.objSprite.logic<SpriteViewLogic>(LogicGroup.View);
                // A sprite with no view, or one that is hidden, skips the death animation and is
                // removed from the scene at once.
                if (null != view_logic && view_logic.IsShow())
                {
                    // For Dead, arg 1 is the target position, arg 2 the current position and arg 4
                    // the hit type. The hit action plays only when the two positions differ.
                    Vector2 targetPos = args.GetArg<Vector2>(1, Vector2.zero);
                    Vector2 curPos = args.GetArg<Vector2>(2, Vector2.zero);
                    if(curPos != targetPos)
                    {
                        byte type = args.GetArg<byte>(4);
                        if(type == HitEffectType.Effect)
                        {
                            LuaSpriteAction.Instance.DoAction(this.objSprite, 33, targetPos, curPos) ;
                        }
                        else
                        {
                            LuaSpriteAction.Instance.DoAction(this.objSprite, 26, targetPos, curPos, 50f);   
                        }
                    }
                        
                    
                    // Arg 0 gives the fall direction and defaults to the sprite's own header.
                    // Unity normalizes a zero vector to zero.
                    logic.m_Dead.header = args.GetArg<Vector2>(0, this.objSprite.header).normalized;
                    logic.m_Dead.bBreak = false;
                    logic.m_Dead.bTrigger = true;
                }
                else
                {
                	if (SceneManager.Instance.scene != null)
                	{
                    	SceneManager.Instance.scene.RemoveSprite(this.objSprite);
                	}
                }
            }
            else if (intCmd == DriverAppear.ReBorn)
            {
                logic.m_Dead.bBreak = true;
                logic.m_Dead.bTrigger = false;
            }
            else if (intCmd == DriverAppear.SufferTrigger)
            {
                // For SufferTrigger, args 0 and 1 are the positions, arg 2 the hit type and arg 3
                // whether the hit came from a player.
                Vector2 targetPos = args.GetArg<Vector2>(0, null);
                Vector2 curPos = args.GetArg<Vector2>(1, null);
                if (curPos != targetPos)
                {
                    NxSpriteObj sprite = (NxSpriteObj)this.nxObj;
                    byte type = args.GetArg<byte>(2);
                    if(type == HitEffectType.Effect)
                    {
                        LuaSpriteAction.Instance.DoAction(sprite, 33, targetPos, curPos) ;
                    }
                    else
                    {
                        LuaSpriteAction.Instance.DoAction(sprite, 26, targetPos, curPos, 50f);   
                    }
                }
                logic.m_Suff.bFromPlayer = args.GetArg<bool>(3, false);
                logic.m_Suff.bTrigger = true;
            }
            else if (intCmd == DriverAppear.AssitSkillPerform)
            {
                ISpritePhasePerfrom objPhase = PerformFactory.CreateActorPhase(args.GetArg<int>(0, null), args.GetArg<int>(1, null));
                // Phases with no steps are ignored, so m_Perf is raised only for a performance
                // that has something to play.
                if (objPhase.PhaseCount > 0)
                {
                    logic.m_Perf.triggerPhase = PerformFactory.CreateActorPhase(args.GetArg<int>(0, null), args.GetArg<int>(1, null));
                    logic.m_Perf.bTrigger = true;
                }
            }
            return null;
        }

        public override void OnReplaceData(NxData data, string strKey, object fromValue, object toValue, string strContext, object args)
        {
            // A replicated change of the "toState" key to Dead raises the death flag with a fixed
            // Vector2.one header instead of an attack direction.
            if ("toState" == strKey)
            {
                if ((int)toValue == SpiritAppearId.Dead)
                {
                    logic.m_Dead.header = Vector2.one;
                    logic.m_Dead.bTrigger = true;
                }
            }
        }

        // 播放受击动作
        protected void DoLocalAttackAction(NxSpriteObj attackObj, NxSpriteObj sufferObj, int intCareer)
        {
            // The effect sits on the sufferer's rim facing the attacker and 0.8 above its height.
            // For example, a sufferer at (0,0) with radius 1 and an attacker at (10,0) puts the
            // anchor at (1,0) with direction (1,0). The view key is "hit_" plus the career number.
            if (this.nxObj.logic(LogicGroup.View) != null)
            {
                this.nxObj.logic<SpriteViewLogic>(LogicGroup.View).AddAgentView(new NxSpriteModel("Hit_Effect", "Mapping", null, 10), new MapSuffaceAnchor(attackObj.mapObj, sufferObj.position + (attackObj.position - sufferObj.position).normalized * sufferObj.fltRadius, (attackObj.position - sufferObj.position).normalized, sufferObj.height + 0.8f), "hit_" + intCareer.ToString());
            }
        }
    }
}
