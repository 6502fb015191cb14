/*
 * Key strings for pet data: name, level, happiness and its limit, resource, icon and state. Also
 * flags for owning a pet, free growth and savvy, growth and savvy promotion, advancing and
 * learning skills.
 */
namespace Game.Brivotra
{
	public class PetNxDataDef
	{
        public const string strPetName = "strPetName";
        public const string intPetLv = "intPetLv";
        public const string intPetHappiness = "intPetHappiness";
        public const string intPetHappinessLimit = "intPetHappinessLimit";
        public const string strPetRes = "strPetRes";
        public const string intPetIcon = "intPetIcon";
        public const string intPetState = "intPetState";

		public const string bHasPet = "bHasPet";
		public const string bFreeGrowth = "bFreeGrowth";
		public const string bFreeSavvy = "bFreeSavvy";
		public const string bCanPromoteGrowth = "bCanPromoteGrowth";
		public const string bCanPromoteSavvy = "bCanPromoteSavvy";
		public const string bCanAdvance = "bCanAdvance";
		public const string bCanLearnSkill = "bCanLearnSkill";
    }
}
