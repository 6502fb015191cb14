/*
 * Lists the string keys under which player values are stored in a data node. It extends the sprite
 * keys, so the position, hp and name keys can also be reached through this class. Many constants
 * are stored under a string that differs from their name, and the stored value is what any lookup
 * matches. For example, intSex is stored as "btSex" and intLv as "stLv". StatusNxDataDef extends
 * this set further.
 */
namespace Game.Brivotra
{
	public class PlayerNxDataDef:SpriteNxdataDef
	{

		public const string intExpChangeType="intExpChangeType";
		public const string lgExpChange="lgExpChange";

		public const string strAccName="strAccName";
		public const string isRole="isRole";
		public const string intRoleId="intRoleId";
		public const string strRoleName="strRoleName";
		/// <summary>
		/// From here on, many constants have a value that differs from their name, so search for
		/// the value string when tracing where a field is set or read.
		/// </summary>
		public const string intSex="btSex";
		
		public const string intLv="stLv";
		
		/// <summary>
		/// intGm, intCareer, intRealm, intAttackSpeed and intAttackArear all store under values
		/// that differ from their names.
		/// </summary>
		public const string intGm="btGm";
		public const string intMapId="intMapId";
		public const string intCareer="btCareer";
		public const string intRealm="btRealm";
		public const string intAttackSpeed="stAttackSpeed";
		public const string intAttackArear="btAttackArear";
		public const string lgExp="lgExp";
		public const string lgExpLimit="lgExpLimit";
		public const string intGuildId="intGuildId";
		public const string strGuildName="strGuildName";
		public const string intGuildJob="btGuildJob";
		public const string intPetTypeId="intPetTypeId";
		public const string strPetName="strPetName";
		/// <summary>
		/// intVip and intDiamondVip map to "btVip" and "btDiamondVip".
		/// </summary>
		public const string intVip="btVip";
		public const string intDiamondVip="btDiamondVip";
		/// <summary>
		/// listTitle is stored as "arrTitle", so a search for the constant's name alone won't find
		/// raw uses of the key.
		/// </summary>
		public const string listTitle="arrTitle";
		public const string intMountTypeId="intMountTypeId";
		public const string intPkState="intPkState";
		public const string intPkValue="intPkValue";
		public const string intPower="intPower";
		public const string intTransFigure="intTransFigure";
		/// <summary>
		/// intSpUnLock stores as "btSpUnLock".
		/// </summary>
		public const string intSpUnLock="btSpUnLock";
		public const string intFsCloth="intFsCloth";
		public const string intFsWeapon="intFsWeapon";
		public const string intFsAura="intFsAura";
		public const string intFsAperture="intFsAperture";
		public const string intServerTime="intServerTime";
		public const string intServer="intServer";
		public const string intHead="intHead";
		/// <summary>
		/// intWingTypeId maps to "intWingId", which is a different key from intWingFigure further
		/// down.
		/// </summary>
		public const string intWingTypeId="intWingId";
		public const string strPlatform="strPlatform";
		/// <summary>
		/// intServerId ("stServerId"), intServer and intServerLine ("btServerLine") are three
		/// separate keys.
		/// </summary>
		public const string intServerId="stServerId";
		public const string intMagicGemId="btMagicGemId";
		public const string intMagicGemFigure="btMagicGemFigure";
		/// <summary>
		/// stone_total_lvl and the two golden hand keys keep values equal to their names.
		/// </summary>
		public const string stone_total_lvl="stone_total_lvl";
		public const string btGoldenHandNum="btGoldenHandNum";
		public const string btGoldenHandLimit="btGoldenHandLimit";
		/// <summary>
		/// intIsLeader and intGroup store as "btIsLeader" and "btGroup".
		/// </summary>
		public const string intIsLeader="btIsLeader";
		public const string intGroup="btGroup";
		public const string intPRoleId="intPRoleId";
		public const string intConveyLv="intConveyLv";
		public const string intConveyNpc="intConveyNpc";
		/// <summary>
		/// intArenaLZCount and intVisible store as "stArenaLZCount" and "btVisible".
		/// </summary>
		public const string intArenaLZCount="stArenaLZCount";
		public const string intVisible="btVisible";

		/// <summary>
		/// In each of these figure keys the value equals the name, and there is one key per figure
		/// kind.
		/// </summary>
		public const string intHonorId="intHonorId";
		public const string intMountFigure="intMountFigure";
		public const string intPetFigure="intPetFigure";
		public const string intFaQiFigure="intFaQiFigure";
		public const string intFaBaoFigure="intFaBaoFigure";
		public const string intWingFigure="intWingFigure";
		public const string intShenBingFigure="intShenBingFigure";
		public const string intXianziFigure="intXianziFigure";
		public const string intXianNianFigure="intXianNianFigure";
		public const string intXianYiFigure="intXianYiFigure";
		public const string intXianWuFigure="intXianWuFigure";
		public const string intDailyFigure="intDailyFigure";

		public const string intConvoyHelp="intConvoyHelp";
		public const string intConvoyRob="intConvoyRob";
		/// <summary>
		/// intResult stores as "btResult".
		/// </summary>
		public const string intResult="btResult";

		public const string intAttack="intAttack";
		public const string intAvoid="intAvoid";
		public const string intHit="intHit";
		public const string intDuobi="intDuobi";
		public const string intBaoji="intBaoji";
		public const string intJianren="intJianren";
		
		public const string intGold="intGold";
		public const string intLockGold="intLockGold";
		public const string intCoin="intCoin";
		public const string intLockCoin="intLockCoin";
		
		public const string intLiliang="intLiliang";
		public const string intShenfa="intShenfa";
		public const string intLingli="intLingli";
		public const string intTili="intTili";
		
		public const string intLifePrestige="intLifePrestige";
		public const string intCharm="intCharm";

		public const string intFighting="intFighting";
		public const string intPartnerId="intPartnerId";
		public const string strPartnerName="strPartnerName";
		public const string intPartnerFriendDegree="intPartnerFriendDegree";
		public const string intKuafuPrestige="intKuafuPrestige";
		public const string intKuafuScore="intKuafuScore";

		public const string intGuildScore="intGuildScore";
		public const string intRealmScore="intRealmScore";
		public const string intMasterScore="intMasterScore";
		public const string intDungeonScore="intDungeonScore";
		public const string intBossScore="intBossScore";
		public const string intDailyScore="intDailyScore";
		public const string intHangupScore="intHangupScore";
		public const string intActivityScore="intActivityScore";
		public const string intIntimacy="intIntimacy";
		public const string intBaoshang="intBaoshang";
		public const string intKangbao="intKangbao";

		/// <summary>
		/// The two title keys store as "intTitleId" and "strTitleName", not under their constant
		/// names.
		/// </summary>
		public const string intRoleTitleId="intTitleId";
		public const string strRoleTileName="strTitleName";

		public const string intCurArtifactSkillId="intCurArtifactSkillId";

		public const string intServerLine="btServerLine";

		public const string strCustomImageAddress="strCustomImageAddress";
		public const string strCustomImage="strCustomImage";
		public const string intCustomImageStatus="intCustomImageStatus";
		
		//BUFFS
		public const string arrBuffs="arrBuffs";
		public const string intBuffId="intBuffId";
		//BUFF_ICON
		public const string strBuffResName="strBuffResName";
		//BUFF_BERCHING_T
		public const string listBuffs="listBuffs";

		public const string intFlagStatus="intFlagStatus";
		public const string intCriminalStatus="intCriminalStatus";
		public const string intNatureAttr="intNatureAttr";
		public const string byteGoldBossLeftTime="byteGoldBossLeftTime";

		public const string listSuit="listSuit";
		public const string intSuitId="intSuitId";
		public const string intSuitImage="intSuitImage";

		public const string btCutCount="btCutCount";

		public const string intZhanGongScore="intZhanGongScore";

		/// <summary>
		/// The keys from here through strJumpActive hold a jump's start and end points, altitude,
		/// horizontal and vertical speeds, gravity, time and strJumpActive, each as a separate
		/// entry.
		/// </summary>
		public const string vecJoyHeader="vecJoyHeader";
		public const string vec2jumpStart="vec2jumpStart";
		public const string vec2jumpEnd="vec2jumpEnd";
		public const string fltJumpAltitude="fltJumpAltitude";
		public const string fltJumpHorSpeed="fltJumpHorSpeed";
		public const string fltJumpVerSpeed="fltJumpVerSpeed";
		public const string fltJumpGravity="fltJumpGravity";
		public const string fltJumpTime="fltJumpTime";
		public const string strJumpActive="strJumpActive";

		public const string intArtifactId="intArtifactId";

		public const string bSitdown="bSitdown";

		public const string intKillCombo="intKillCombo";
		public const string bJumpFlag="bJumpFlag";
		public const string bAutoHangup="bAutoHangup";
		public const string bShieldBuff="bShieldBuff";

		public const string fltPingValue="fltPingValue";
		public const string bDrawNaviRoute="bDrawNaviRoute";
	}
}
