/*
 * A goods record of 59 protobuf-net members on tags 1 to 59, mixing int, short and string fields,
 * every one marked required. GoodsConfigVo stores these records by int key, so each record travels
 * as a nested message inside that table. Required members are written even at their default value,
 * so a record's size grows with its field count rather than with how many values are set.
 */
using System;
using ProtoBuf;

namespace Game.Brivotra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoodsInfoConfigVo")]
	public class GoodsInfoConfigVo : global::ProtoBuf.IExtensible
	{
		public GoodsInfoConfigVo() {}
		
		/// <summary>
		/// Tag 1 with the varint wire type encodes as the single key byte 0x08, so a goods_id of 0
		/// still costs two bytes: 0x08 0x00.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int goods_id;
		/// <summary>
		/// The strings on tags 2 to 5 are length-prefixed UTF-8; for example, a five-character
		/// ASCII name takes one key byte, one length byte and five data bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goods_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string goods_name;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string intro;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"getway", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string getway;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"goodsuse", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string goodsuse;
		/// <summary>
		/// Int members are plain varints: values from 0 to 127 fit in one byte after the key, while
		/// any negative int takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"bind", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int bind;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"trade", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int trade;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"sell", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int sell;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"isdrop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int isdrop;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"soul", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int soul;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int type;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"subtype", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int subtype;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"equip_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int equip_type;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int icon;
		/// <summary>
		/// Tag 15 is the last member whose key fits in one byte: (15 &lt;&lt; 3) | 0 = 120.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"goods_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int goods_icon;
		/// <summary>
		/// From tag 16 on, keys take two bytes; for price_type, (16 &lt;&lt; 3) | 0 = 128, which as
		/// a varint is 0x80 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"price_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int price_type;
		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int price;
		[global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"sell_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int sell_price;
		[global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"career_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int career_id;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int sex;
		[global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"realm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int realm;
		[global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"job", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int job;
		[global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"nobility", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int nobility;
		[global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"forza_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int forza_limit;
		[global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"agile_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int agile_limit;
		[global::ProtoBuf.ProtoMember(26, IsRequired = true, Name=@"wit_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int wit_limit;
		[global::ProtoBuf.ProtoMember(27, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int level;
		[global::ProtoBuf.ProtoMember(28, IsRequired = true, Name=@"vitality", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int vitality;
		[global::ProtoBuf.ProtoMember(29, IsRequired = true, Name=@"spirit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int spirit;
		[global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"forza", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int forza;
		[global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"agile", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int agile;
		[global::ProtoBuf.ProtoMember(32, IsRequired = true, Name=@"wit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int wit;
		[global::ProtoBuf.ProtoMember(33, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int hp;
		[global::ProtoBuf.ProtoMember(34, IsRequired = true, Name=@"mp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int mp;
		/// <summary>
		/// Unlike the int fields around them, tags 35 to 41 are held as short, so in memory they
		/// range only from -32768 to 32767, although the wire uses the same varint form.
		/// </summary>
		[global::ProtoBuf.ProtoMember(35, IsRequired = true, Name=@"att", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public short att;
		[global::ProtoBuf.ProtoMember(36, IsRequired = true, Name=@"def", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public short def;
		[global::ProtoBuf.ProtoMember(37, IsRequired = true, Name=@"hit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public short hit;
		[global::ProtoBuf.ProtoMember(38, IsRequired = true, Name=@"dodge", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public short dodge;
		[global::ProtoBuf.ProtoMember(39, IsRequired = true, Name=@"crit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public short crit;
		[global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"ten", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public short ten;
		[global::ProtoBuf.ProtoMember(41, IsRequired = true, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public short speed;
		/// <summary>
		/// From tag 42 the members are int again, so values here are not limited to the short range
		/// of tags 35 to 41.
		/// </summary>
		[global::ProtoBuf.ProtoMember(42, IsRequired = true, Name=@"fire", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int fire;
		[global::ProtoBuf.ProtoMember(43, IsRequired = true, Name=@"ice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int ice;
		[global::ProtoBuf.ProtoMember(44, IsRequired = true, Name=@"drug", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int drug;
		[global::ProtoBuf.ProtoMember(45, IsRequired = true, Name=@"attrition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int attrition;
		[global::ProtoBuf.ProtoMember(46, IsRequired = true, Name=@"suit_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int suit_id;
		[global::ProtoBuf.ProtoMember(47, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int skill_id;
		[global::ProtoBuf.ProtoMember(48, IsRequired = true, Name=@"max_hole", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int max_hole;
		[global::ProtoBuf.ProtoMember(49, IsRequired = true, Name=@"max_stren", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int max_stren;
		[global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"max_quality", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int max_quality;
		[global::ProtoBuf.ProtoMember(51, IsRequired = true, Name=@"max_overlap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int max_overlap;
		[global::ProtoBuf.ProtoMember(52, IsRequired = true, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int color;
		[global::ProtoBuf.ProtoMember(53, IsRequired = true, Name=@"expire_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int expire_time;
		/// <summary>
		/// addition and scene (tag 57) are the only strings after tag 5; no initializer sets them,
		/// so they are null after construction until set or read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(54, IsRequired = true, Name=@"addition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string addition;
		/// <summary>
		/// Member order in the class does not set the wire order; protobuf-net writes members
		/// sorted by tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(55, IsRequired = true, Name=@"reply_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int reply_num;
		[global::ProtoBuf.ProtoMember(56, IsRequired = true, Name=@"xwpt_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int xwpt_limit;
		[global::ProtoBuf.ProtoMember(57, IsRequired = true, Name=@"scene", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string scene;
		[global::ProtoBuf.ProtoMember(58, IsRequired = true, Name=@"search", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int search;
		/// <summary>
		/// Tag 59 is the highest in use here, so a new member needs a tag number that no member
		/// already uses.
		/// </summary>
		[global::ProtoBuf.ProtoMember(59, IsRequired = true, Name=@"sell_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int sell_limit;
		/// <summary>
		/// Holds tags that this class does not declare, read from newer data, so they are written
		/// back on output. It stays null until protobuf-net asks for it with createIfMissing set to
		/// true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface member, reached only through an IExtensible reference.
		/// With createIfMissing false it returns the current buffer, which may be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
