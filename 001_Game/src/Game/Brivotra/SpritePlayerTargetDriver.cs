/*
 * Holds the player's locked attack target and finds a new one through an ITargetFilter. The
 * objTarget getter drops a target that has become invalid, dead or too far. GetNearSprite keeps a
 * still-acceptable lock, or else scans the map with the filter. The release request clears chase
 * and depute targets and returns to free auto fighting.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Patterns;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class DriverTarget
    {
        public const int RealseTarget = 0;//解除角色绑定目标/手动战斗
    }
	/// <summary>
	/// 角色目标驱动
	/// </summary>	
	public class SpritePlayerTargetDriver : SpriteSingleDriver<PlayerTargetLogic>
	{
		public SpritePlayerTargetDriver() : base( DriverGroup.PlayerTarget, LogicGroup.PlayerTarget) {}

        public NxSpriteObj objChase
        {
            get { return logic.m_Chase.objChase; }
            set { logic.m_Chase.objChase = value; }
        }
        //当前玩家锁定的攻击目标
        public NxSpriteObj objTarget
        {
			get
			{
				// Reading objTarget clears it when the object is invalid, the target is Dead, or
				// it is more than 10 units away; for example, a target 12 units off reads as null.
				if ( null != m_objTarget)
				{
					if ( !m_objTarget.valid)
					{
						m_objTarget = null;
					}
					else
					{
						SpriteAppearLogic appearLogic = m_objTarget.logic<SpriteAppearLogic>(LogicGroup.Appear);
						if (appearLogic != null && SpiritAppearId.Dead == appearLogic.curStateId)
						{
							m_objTarget = null;
						}
						else if (10.0f < (m_objTarget.position - objSprite.position).magnitude)
						{
							m_objTarget = null;
						}
					}
				}
				return m_objTarget; 
			}
			set{m_objTarget = value;}
        }

		public NxSpriteObj GetNearSprite( ITargetFilter filter)
		{
			NxSpriteObj closeSprite = null;
			// The lock is kept only if the filter accepts it on its own, with no comparison
			// sprite.
			if ( null != objTarget && !filter.IsTargetSprite( objSprite, objTarget, null))
			{
				objTarget = null;
			}
			
			if ( null == objTarget)
			{
				List<NxSpriteObj> li = objSprite.mapObj.listMapSprite;
				for ( int i = 0; i < li.Count; ++i)
				{
					// Each accepted sprite becomes the comparison for the next one, so the
					// filter's ordering decides the result: nearest for MildTargetFilter, smallest
					// facing angle for SkillTargetFilter. This method returns the result but does
					// not lock it.
					if ( filter.IsTargetSprite( objSprite, li[i], closeSprite))
					{
						closeSprite = li[i];
					}
				}
			}
			else
			{
				closeSprite = objTarget;
			}	
			return closeSprite;
		}
		
		public override object OnRequest(int intCmd, RequestArgs args)
		{
            switch (intCmd)
            {
                // Clearing both the chase and depute targets and setting the free trigger hands
                // control back to automatic fighting.
                case DriverTarget.RealseTarget:
                    //切回自动战斗
                    logic.m_Chase.objChase = null;
                    logic.m_Depute.objDepute = null;
                    logic.m_Free.bTrigger = true;
                    break;
            }
            return null;
        }
		/// <summary>
		/// 锁定目标
		/// </summary>
		private NxSpriteObj m_objTarget;
		/// <summary>
		/// 攻击目标范围(玩家的爆裂斩)
		/// </summary>
		private ITargetFilter m_filter = new MildTargetFilter(20.0f);		
	}
}
