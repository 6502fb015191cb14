/*
 * Manages the player's skills on the current arm held by SpriteSkillArmLogic. It checks whether a
 * skill may be released and keeps the arm's skill list in step with a level table from Lua or C#.
 * Releasing a skill dismounts the sprite and plays action 38. It then sends a fight message
 * through the FightingProxy, with target data when a locked target is near, and plays voice and
 * skill sounds. currentSkill gates chaining through canContinueSkill, and the getters drop stale
 * skills as they are read.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using PureMVC.Patterns;
using Game.Brivotra;

namespace Game.Brivotra
{
	/// <summary>
	/// 角色技能驱动 (玩家)
	/// </summary>
	public class SpritePlayerSkillArmDriver : SpriteSingleDriver<SpriteSkillArmLogic>
	{
		public SpritePlayerSkillArmDriver() : base( DriverGroup.SkillArm, LogicGroup.SkillArm) {}
		
		public ISpriteSkillArm  curArm
		{
			get { return logic.curArm; }
		}
		
		public SpriteSkillInfo standbySkill
		{
			get
			{
				// A standby skill that is no longer ready is forgotten on read, so callers see
				// null instead of an unusable skill.
				if ( null != m_standbySkill && !IsSkillReady( m_standbySkill))
				{
					m_standbySkill = null;
				}
				
				return m_standbySkill;
			}
			set { m_standbySkill = value; }
		}

		public SpriteSkillInfo currentSkill
		{
			get
			{
				// A current skill whose fltCurTime has reached zero or below is cleared when read.
				if ( null != m_currentSkill && 0.0f >= m_currentSkill.fltCurTime)
				{
					m_currentSkill = null;
				}
				
				return m_currentSkill;
			}
			set { m_currentSkill = value; }
		}
		
		public bool canContinueSkill
		{
			get
			{
				if ( null != m_currentSkill && 0.0f >= m_currentSkill.fltCurTime)
				{
					m_currentSkill = null;
				}
				
				// With no current skill, chaining is always allowed. Otherwise fltAdvanceTime must
				// reach fltCurTime: with advance 0.3 and cur 0.5 the result is false, and once cur
				// is 0.3 or less it is true.
				return null != m_currentSkill ? (m_currentSkill.fltAdvanceTime >= m_currentSkill.fltCurTime) : true; 
			}
		}
				
		public bool IsSkillReady( SpriteSkillInfo skillInfo)
		{
			// Ready means level above 0, a cached charge or a phase past 1, and fltAdvanceTime at
			// least fltCurTime. For example, level 1, cache 0, phase 2, advance 0.2 and cur 0.1 is
			// ready, but the same skill at phase 1 is not.
			return 0 < skillInfo.intSkillLv && (0 < skillInfo.intCacheCount || skillInfo.intPhaseId > 1) && skillInfo.fltAdvanceTime >= skillInfo.fltCurTime;
		}
		
		public bool CanRealseSkill( SpriteSkillInfo skillInfo)
		{
			return skillInfo.isValid && canContinueSkill && IsSkillReady( skillInfo);
		}
		
		/// <summary>
		/// Unlike CanRealseSkill, this does not wait on the current skill's canContinueSkill.
		/// </summary>
		public bool CanRealseExtraSkill( SpriteSkillInfo skillInfo)
		{
			return skillInfo.isValid && IsSkillReady( skillInfo);
		}

		public void AddSkillInfo(int skillId, int skillLv)
		{
			SkillPerformConfigVo skillVo = SkillDataManager.Instance.GetSkillPerformConfig(skillId);
			if (skillVo != null)
			{
				// Skills whose perform config is missing are ignored. An existing skill keeps its
				// info and only has its level replaced.
				SpriteSkillInfo skillInfo = logic.curArm.GetSkillInfo(skillId);
				if (skillInfo == null)
				{
					skillInfo = logic.curArm.AddSkill(skillId, skillLv);
				}
				else
				{
					skillInfo.intSkillLv = skillLv;
				}
			}
		}

		public void RemoveSkillInfo(int skillId)
		{
			SpriteSkillInfo skillInfo = logic.curArm.GetSkillInfo( skillId);
			if ( null != skillInfo)
			{
				logic.curArm.RemoveSkill(skillId);
			}
		}
		
		public SpriteSkillInfo GetSkillInfo( int skillId)
		{
			if (logic.curArm != null)
			{
				return logic.curArm.GetSkillInfo( skillId);
			}
			return null;
		}
		
		public void SetLuaSkillInfos( LuaTable skillTable)
		{
			// Keys and values are converted with Convert.ToInt32. Dictionary.Add throws if two Lua
			// keys convert to the same int.
			LuaDictTable table = skillTable.ToDictTable();
			var enumerator = table.GetEnumerator();
			Dictionary<int, int> dicSkills = new Dictionary<int, int>();
			while (enumerator.MoveNext())
			{
				int skillId, skillLv;
				DictionaryEntry entry = enumerator.Current;
				skillId = Convert.ToInt32(entry.Key);
				skillLv = Convert.ToInt32(enumerator.Current.Value);
				dicSkills.Add(skillId, skillLv);
			}
			SetSkillInfos(dicSkills);
		}

        public void SetSkillInfos(Dictionary<int, int> dicSkills)
        {
            List<int> remoeIDs = new List<int>();

            // Skills absent from dicSkills are gathered in a full pass first and removed
            // afterwards. For example, an arm holding {101,102} given {102:3, 103:1} loses 101,
            // sets 102 to level 3 and adds 103 if its config exists.
            List<SpriteSkillInfo> skillInfos = logic.curArm.GetSkillInfos(null);
            for (int i = 0; i < skillInfos.Count; i++)
            {
                if (!dicSkills.ContainsKey(skillInfos[i].intPerformId))
                {
                    remoeIDs.Add(skillInfos[i].intPerformId);
                }
            }

            if (remoeIDs.Count > 0)
            {
                for (int i = 0; i < remoeIDs.Count; i++)
                {
                    logic.curArm.RemoveSkill(remoeIDs[i]);
                }
                remoeIDs.Clear();
            }

            // Entries with no perform config are skipped and never added to the arm.
            foreach (KeyValuePair<int, int> pair in dicSkills)
            {
                int skillId = pair.Key;
                int skillLv = dicSkills[skillId];

                SkillPerformConfigVo skillVo = SkillDataManager.Instance.GetSkillPerformConfig(skillId);
                if (skillVo != null)
                {
                    SpriteSkillInfo skillInfo = logic.curArm.GetSkillInfo(skillId);
                    if (skillInfo == null)
                    {
                        skillInfo = logic.curArm.AddSkill(skillId, skillLv);
                    }
                    else
                    {
                        skillInfo.intSkillLv = skillLv;
                    }
                }
            }
        }
		
		public void ReleaseSkill( int intSkillId)
		{
			SpriteSkillInfo skillInfo = logic.curArm.GetSkillInfo( intSkillId);
			if ( null != skillInfo && CanRealseSkill( skillInfo))
			{
				ReleaseSkill( skillInfo);	
			}
		}
		
		static string[] manSounds = new string[2] { "effect/sound_battle_man_attack_1", "effect/sound_battle_man_attack_2" };
		static string[] womanSounds = new string[2] { "effect/sound_battle_woman_attack_1", "effect/sound_battle_woman_attack_2" };
		/// <summary>
		/// 释放技能
		/// </summary>			
		public virtual void ReleaseSkill( SpriteSkillInfo skillInfo)
		{
			// Dismounting is requested through the Lua side before anything else happens.
			LuaSpriteObj luaSprite = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(objSprite);
			if ( null != luaSprite && luaSprite.valid)
			{
				luaSprite.NotifyEvent( LuaSpriteEventEum.ForceLeaveHorse);// 技能释放主动下坐骑 
			}

			// This becomes the skill that canContinueSkill measures the next release against.
			currentSkill = skillInfo;

			LuaSpriteAction.Instance.DoAction(objSprite, 38, false);
			
			if ( 1 == skillInfo.intSkillActionType)
			{
				NxSpriteObj objTarget = objSprite.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget).objTarget;
				// Target data goes into message 20000 only when the locked target is less than 10
				// units away; otherwise its target fields are sent as zeros.
				if ( null != objTarget && 10.0f > (objSprite.position - objTarget.position).magnitude)
				{
					
					fightProxy.Send20000( objSprite.position.x, objSprite.position.y, objSprite.header.x, objSprite.header.y, objTarget.position.x, objTarget.position.y, objTarget.header.x, objTarget.header.y, skillInfo.intPerformId, skillInfo.intPhaseId, objTarget.fltRadius);	
				}
				else
				{
					fightProxy.Send20000( objSprite.position.x, objSprite.position.y, objSprite.header.x, objSprite.header.y, 0.0f, 0.0f, 0.0f, 0.0f, skillInfo.intPerformId, skillInfo.intPhaseId, 0.0f);
				}
				skillInfo.intPhaseId = skillInfo.intPhaseId;
				
				// The roll keeps values 0..15 of 100, about a 16% chance. Within that range, an
				// even value picks the first clip and an odd value the second, and a clip already
				// playing is not restarted. Sex 1 uses the male list and any other value the
				// female list.
				int srand = UnityEngine.Random.Range(0, 10000);
				srand = srand % 100;
				if (srand <= 15)
				{
					int Sex = objSprite.logic<SpriteViewLogic>(LogicGroup.View).property.intSex;
					string strSoundType = string.Empty;
					if (Sex == 1)
					{
						strSoundType = manSounds[srand % 2];
						if (!SoundManager.Instance.IsActiving(strSoundType))
						{							
							SoundManager.Instance.PlaySound(strSoundType, false, false);
						}
					}
					else
					{
						strSoundType = womanSounds[srand % 2];
						if (!SoundManager.Instance.IsActiving(strSoundType))
						{							
							SoundManager.Instance.PlaySound(strSoundType, false, false);
						}
					}
				}
			}
			else if ( 3 == skillInfo.intSkillActionType)
			{
				// Action type 3 sends message 20006 with only the perform ID and resets the phase
				// to 0.
				fightProxy.Send20006( skillInfo.intPerformId);
				skillInfo.intPhaseId = 0;
			}
			// The skill's own sound plays on every release unless sound effects are hidden,
			// independent of the voice roll above.
			if (!string.IsNullOrEmpty(skillInfo.strSound) && !QualitySetting.Instance.bHideSoundEffect)
			{
				SoundManager.Instance.PlaySound(string.Format("effect/{0}", skillInfo.strSound), false, false);
			}
			// The arm re-sorts its skills by ready time after each release.
			logic.curArm.SortSkillByReadyTime();
		}
				
		/// <summary>
		/// This sends the same fight messages as ReleaseSkill. It does not set currentSkill, play
		/// voice or skill sounds, or re-sort the arm, so it does not affect chaining.
		/// </summary>
		public virtual void ReleaseExtraSkill( SpriteSkillInfo skillInfo)
		{
			LuaSpriteObj luaSprite = SceneManager.Instance.luaMapObj.GetLuaSpriteObj(objSprite);
			if ( null != luaSprite && luaSprite.valid)
			{
				luaSprite.NotifyEvent( LuaSpriteEventEum.ForceLeaveHorse);// 技能释放主动下坐骑 
			}
			LuaSpriteAction.Instance.DoAction(objSprite, 38, false);

			if ( 1 == skillInfo.intSkillActionType)
			{
				NxSpriteObj objTarget = objSprite.driver<SpritePlayerTargetDriver>(DriverGroup.PlayerTarget).objTarget;
				if ( null != objTarget && 10.0f > (objSprite.position - objTarget.position).magnitude)
				{
					fightProxy.Send20000( objSprite.position.x, objSprite.position.y, objSprite.header.x, objSprite.header.y, objTarget.position.x, objTarget.position.y, objTarget.header.x, objTarget.header.y, skillInfo.intPerformId, skillInfo.intPhaseId, objTarget.fltRadius);	
				}
				else
				{
					fightProxy.Send20000( objSprite.position.x, objSprite.position.y, objSprite.header.x, objSprite.header.y, 0.0f, 0.0f, 0.0f, 0.0f, skillInfo.intPerformId, skillInfo.intPhaseId, 0.0f);
				}
				skillInfo.intPhaseId = skillInfo.intPhaseId;
			}
			else if ( 3 == skillInfo.intSkillActionType)
			{
				fightProxy.Send20006( skillInfo.intPerformId);
				skillInfo.intPhaseId = 0;
			}
		}
		
		protected FightingProxy fightProxy
		{
			get
			{
				// The proxy is fetched by the name "Fight" from the PureMVC facade on first use
				// and cached.
				if ( null == m_fightProxy)
				{
					m_fightProxy = (FightingProxy)Facade.Instance.RetrieveProxy( "Fight");
				}
				return m_fightProxy;
			}
		}
				
		protected FightingProxy m_fightProxy;		
		private SpriteSkillInfo m_standbySkill;
		private SpriteSkillInfo m_currentSkill;
	}
}
