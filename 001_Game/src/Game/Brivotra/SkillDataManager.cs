/*
 * Serves skill configuration from two tables keyed by id: basic skill info and skill performance
 * data. A single shared instance is created on the first read of Instance. InitConfigs must run
 * before any lookup, because both tables are null until then and a lookup would throw. A missing
 * id returns null or zero, and only the two performance lookups log an error.
 */
using UnityEngine;
using System.Collections.Generic;

using Game.Brivotra;


namespace Game.Brivotra
{
	/// <summary>
	/// 技能数据处理类
	/// </summary>
	public class SkillDataManager
	{
		private static SkillDataManager m_instance = null;
		private Dictionary<int,int> m_dicPlayerSkill = new Dictionary<int, int>();
		
		//技能表现配置
		private Dictionary<int,SkillPerformConfigVo> dicSkillPerformData;
		public static SkillDataManager Instance
		{
			get
			{
				if(m_instance == null)
				{
					m_instance = new SkillDataManager();
				}
				
				return m_instance;
			}
		}
		
		/// <summary>
		/// Inits the configs.
		/// </summary>
		public void InitConfigs(SkillDataConfig config)
		{
			dicSkillPerformData = config.dicSkill;
			// The info table is written to the shared Instance, while the perform table goes to
			// this object. Both end up on the same object when the method is called as
			// Instance.InitConfigs.
			Instance.dicSkillInfo = config.dicInfo;
		}
		
		//技能基本信息配置
		private Dictionary<int,SkillInfoConfigVo> dicSkillInfo;
		public SkillInfoConfigVo GetSkillInfoConfigVo(int id)
		{
			if(dicSkillInfo.ContainsKey(id))
			{
				return dicSkillInfo[id];
			}
			
			return null;
		}

		/// <summary>
		/// 获得表现技能配置
		/// </summary>
		public SkillPerformConfigVo GetSkillPerformConfig(int intPerformId)
		{
			if(dicSkillPerformData.ContainsKey(intPerformId))
				return dicSkillPerformData[intPerformId];
			
			Debugger.LogError("no find the skill config!"+intPerformId);
			return null;
		}
		
		/// <summary>
		/// 获得表现技能阶段数量
		/// </summary>
		public int GetSkillPerformPhaseCount(int intPerformId)
		{
			if(dicSkillPerformData.ContainsKey(intPerformId))
				return dicSkillPerformData[intPerformId].listPhaseSkill.Count;
			
			Debugger.LogError("no find the skill config!"+intPerformId);
			return 0;
		}
		
		
	}
}
