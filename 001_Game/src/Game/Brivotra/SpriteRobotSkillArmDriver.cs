/*
 * Robot version of skill release: it performs the skill locally through move and appear requests
 * instead of sending fight messages. Action type 3 skills are not performed, but still become
 * currentSkill and trigger a re-sort of the arm.
 */
using UnityEngine;
using System;
using PureMVC.Patterns;
using Game.Brivotra;

namespace Game.Brivotra
{
	/// <summary>
	/// 角色技能驱动 (机器人)
	/// </summary>
	public class SpriteRobotSkillArmDriver : SpritePlayerSkillArmDriver
	{
		/// <summary>
		/// 释放技能
		/// </summary>
		public override void ReleaseSkill( SpriteSkillInfo skillInfo)
		{
			currentSkill = skillInfo;
			
			if ( 3 != skillInfo.intSkillActionType)
			{
				NxSpriteObj objTarget = objSprite.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget).objTarget;
				// A locked target within 5 units gets a move request toward it and its radius in
				// the perform. Otherwise the perform gets a zero target and radius.
				if ( null != objTarget && 5.0f > (objSprite.position - objTarget.position).magnitude)
				{
					objSprite.Request( DriverGroup.Move, (int)DriverMove.Move, new object[]{ objSprite.position, objTarget.position});
					OnPerfrom( objSprite, skillInfo.intPerformId, skillInfo.intPhaseId, objSprite.position, objTarget.position, objSprite.header, objTarget.fltRadius);
				}
				else
				{
					OnPerfrom( objSprite, skillInfo.intPerformId, skillInfo.intPhaseId, objSprite.position, Vector2.zero, objSprite.header, 0.0f);
				}
				skillInfo.intPhaseId = skillInfo.intPhaseId;
			}
			logic.curArm.SortSkillByReadyTime();
		}

        /// <summary>
        /// The sprite is set to the given position and normalized header, and its move logic is
        /// switched to idle. The appear driver is then asked to play the normal skill perform for
        /// the given perform ID and phase.
        /// </summary>
        private void OnPerfrom(NxSpriteObj spriteObj, int intPerfromId, int btPhase, Vector2 position, Vector2 target, Vector2 header, float radius)
        {
            if (null != spriteObj)
            {
                spriteObj.position = position;
                spriteObj.header = header.normalized;
                spriteObj.logic<SpriteMoveLogic>(LogicGroup.Move).m_Idle.bTrigger = true;
                spriteObj.logic<SpriteMoveLogic>(LogicGroup.Move).m_Active.bTrigger = false;

                spriteObj.Request(DriverGroup.Appear, (int)DriverAppear.NormalSkillPerform, new object[] { intPerfromId, btPhase });
            }
        }
	}
}
