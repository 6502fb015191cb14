/*
 * A proxy named "Skill" that sends message ids 21005 and 21008 without arguments.
 * PlayerServerSkillVo names the skill id and level keys of skill data received at login.
 */
using System.Security.Cryptography;

using PureMVC.Patterns;
using PureMVC.Interfaces;



using Game;

namespace Game.Brivotra
{
	public class SkillProxy:SerializeProxy
	{
		public SkillProxy():base("Skill")
		{
		}

		public void Send21005()
		{
			SendMessage(21005);
		}
		
		public void Send21008()
		{
			SendMessage(21008);
		}

	}
	
	/// <summary>
	/// 保存登陆时获取的技能信息
	/// </summary>
	public class PlayerServerSkillVo
	{
		public const string intSkillId="intSkillId";
		public const string intSkillLv="intSkillLv";
	}
}
