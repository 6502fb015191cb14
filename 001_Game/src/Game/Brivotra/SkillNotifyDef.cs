
/*
 * Type strings carried by "Skill" notifications; SkillMeditor acts only on the open and close list
 * types.
 */
namespace Game.Brivotra
{
	public class SkillNotifyDef
	{	
		public const string Open_skillList="Open_skillList";
		public const string Open_role_skillList="Open_role_skillList";
		public const string Update_skillList="Update_skillList";
		public const string Close_skillList="Close_skillList";
		
		public const string Update_upLvSkillList="Update_upLvSkillList";
	}
}
