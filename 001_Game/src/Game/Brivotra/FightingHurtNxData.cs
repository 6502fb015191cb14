/*
 * Holds the notification keys and the data key for showing combat damage. FightingHurtNxdataVo is
 * the damage record sent with them: position, header, amount, a player flag, a hurt type and a
 * start delay.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class FightingHurtNxdataDef
	{
		public FightingHurtNxdataDef()
		{
		
		}
		
		//伤害Vo
		public static string hurtVo="hurtVo";
		//显示伤害
		public static string notifyShowHurt="notifyShowHurt";
		//显示狀態
		public static string notifyShowState="notifyShowState";
		
		public static string notifyArtifactSkill="notifyArtifactSkill";
	}
	
	public class FightingHurtNxdataVo
	{
		//位置
		public Vector3 vecPos;
		public Vector3 vecHeader;
		//伤害值
		public int intHurtValue;
		//判断是否为玩家
		public bool bRole;
		//伤害类型
		public int enumHurtType;
		//伤害开始时间
		public float fltDelay;
		
		public FightingHurtNxdataVo()
		{
		}
	}
}
