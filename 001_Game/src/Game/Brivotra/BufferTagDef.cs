/*
 * Names the buff table and buff list keys, gives each buff kind a short code from 1 to 25, and
 * names the per-buff fields for value, kept time and maximum time. SpriteBuffViewInfo pairs one of
 * those codes with a type, a display text and an NxData node.
 */
namespace Game.Brivotra
{
	public class BufferTagDef
	{
		public const string tableBufferTag="tableBufferTag";
		public const string listBuffs="listBuffs";	
	}
	
	/// <summary>
	/// Each code is a distinct short, so it can serve as a dictionary key. The names keep the str
	/// prefix even though the values are numbers.
	/// </summary>
	public class tableBufferTagKey
	{				
		public const short strAttack=1;
		public const short strDefence=2;
		public const short strHitRate=3;
		public const short strAvoidRate=4;
		
		public const short strSpeedUp=5;
		public const short strSpeedDown=6;
		
		public const short strCritical=7;
		//增加伤害
		public const short strDamageExtra=8;
		//减少伤害
		public const short strDamageReduce=9;
		
		public const short strRebound=10;
		
		public const short strShield=11;
		
		public const short strDizzy = 12;
		
		public const short strSlience = 13;
		
		public const short strQiXue = 14;
		
		public const short strImmuneSpecial = 15;
		
		public const short strImmuneDamage = 16;
		
		public const short strStrong = 17;
		
		public const short strDefBlood = 18;
		
		public const short strSealRecover = 19;
		
		public const short strPosion = 20;
		
		public const short strFission = 21;
		
		public const short strConfusion = 22;
		
		public const short strVampire = 23;
		
		public const short strNomove = 24;
		
		public const short strNoAvoid = 25;
	}
	
	
    public class tableBufferTagValue
	{
		public const string intValue="intValue";
		public const string fltKeepTime="fltKeepTime";
		public const string fltMaxTime="fltMaxTime";
	}
	
	
	public class SpriteBuffViewInfo
	{
		/// <summary>
		/// The constructor fills key, type and text only, so data stays null until it is assigned
		/// separately.
		/// </summary>
		public SpriteBuffViewInfo(short key, int type, string text)
		{
			this.key = key;
			this.type = type;
			this.text = text;
		}
		
		public short key;
		public int type;
		public string text;
		public NxData data;
	}
}
