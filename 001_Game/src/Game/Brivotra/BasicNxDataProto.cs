using System;
using System.Reflection;
using System.Collections.Generic;

namespace Game.Brivotra
{
	public class BasicNxDataProto 
	{
		static private Dictionary<string, int> hm;

		public BasicNxDataProto()
		{}

		/// <summary>
		/// Copies every public field of proto, static ones included, into nxdata under the field's
		/// name, and returns that same nxdata. The runtime type is read, so subclasses add their
		/// own fields.
		/// </summary>
		public static NxData ProtoToNxData(object proto, NxData nxdata)
        {
			Type t = proto.GetType();
            foreach (FieldInfo pf in t.GetFields())
            {
				string fieldName = pf.Name;
				object val = pf.GetValue(proto);
				// Arrays of records become lists; arrays of numbers or strings are stored as they are.
				if (pf.FieldType.IsArray && Type.GetTypeCode(pf.FieldType.GetElementType()) == TypeCode.Object)
				{
					NxListData nxlist = new NxListData();
					// A null array still gets an empty list.
					if( val != null )
					{
						Array arr = (Array)val;
						// Length is cut to 16 bits: 70000 elements give 4464 entries.
						ushort len = (ushort)arr.Length;
						for(int i = 0; i < len; i++)
						{
							// Each element is itself expanded field by field into a nested NxData
							// rather than stored as a value; a null element gives an empty one.
							NxData elementObj = new NxData();
							var elementVal = arr.GetValue(i);
							object _tmp_nxdata_proto_obj = new NxData();
							if (elementVal != null)
								ProtoToNxData(elementVal, (NxData)_tmp_nxdata_proto_obj);
							elementObj = (NxData)_tmp_nxdata_proto_obj;
					nxlist.Add(elementObj);
						}
					}
					nxdata.Set<NxListData>(fieldName, nxlist);
					continue;
				}

				string typeName = pf.FieldType.Name;
				if (typeName!= null) {
					// Built once on first use. 0 marks integer types stored as int, and 1 marks
					// 64-bit types stored as LuaInteger64.
					if (hm == null) {
						hm = new Dictionary<string, int>(8);
						hm.Add("Byte", 0);
						hm.Add("SByte", 0);
						hm.Add("Int16", 0);
						hm.Add("UInt16", 0);
						hm.Add("Int32", 0);
						hm.Add("UInt32", 0);
						hm.Add("Int64", 1);
						hm.Add("UInt64", 1);
					}
					int t1 = 0;
					// Types are matched by simple name only. Convert throws OverflowException when
					// a value does not fit, such as a UInt32 of 3000000000 or a UInt64 above
					// long.MaxValue.
					if ( hm.TryGetValue(typeName,out t1) ) {
						//TYPE_INT
						if (t1 == 0)
						{
							nxdata.Set<int>(fieldName, System.Convert.ToInt32(val));
							continue;
						}
						//TYPE_LONG
						if( t1 == 1) {
							nxdata.SetLong(fieldName, (LuaInterface.LuaInteger64)System.Convert.ToInt64(val));
							continue;
						}


					}

				}
			
				// Everything else, including strings, bools and nested objects, is stored as it
				// is.
				nxdata.Set(fieldName, val);
            }
			return nxdata;
		}

		public virtual NxData ToNxData(NxData nxdata) 
        {
            // Passes this, so a subclass is converted through its own fields.
            return BasicNxDataProto.ProtoToNxData(this, nxdata);
        }


	}


	//Pt100 this is a message to communicate with socket closing.
	public class Pt100
	{
		///<summary>Socket's name. for example "login":set15001, "chat":set58019</summary>
		public string strSocketName;
		///<summary>Socket closing dialog's content.</summary>
		public string strMsg;

		public Pt100()
		{
		}
	}

	//PtC11001
	public class PtC11001
	{
		///<summary>chat content</summary>
		public string content;
		///<summary>client time</summary>
		public int time;
		///<summary>hash : crc32</summary>
		public string hash;

		public PtC11001()
		{
		}
	}

	//PtC11017
	public class PtC11017
	{
		///<summary>0:世界，1:地图，2:队伍，3:好友，4:帮会，5:悬赏 ,6:私聊 8 错误</summary>
		public byte channel;
		///<summary>（私聊的时候传递）用来私聊的id</summary>
		public int roleId;
		///<summary>语音长度</summary>
		public byte time;
		///<summary>语音内容base64</summary>
		public string voice;

		public PtC11017()
		{
		}
	}

	//PtS11017
	public class PtS11017
	{
		///<summary>响应结果 1：成功 2：失败</summary>
		public byte result;
		///<summary>聊天频道，0:世界，1:地图，2:队伍，3:好友，4:帮会，5:悬赏 ,6:私聊 7 系统频道因为没有语音，所以不会用到</summary>
		public byte channel;
		///<summary>语音长度</summary>
		public byte time;
		///<summary> 语音ID </summary>
		public int voiceId;
		///<summary> 发送者角色ID（私聊要传）</summary>
		public int roleId;
		///<summary> 发送者角色名称（私聊要传）</summary>
		public string roleName;
		///<summary> 发送者阵营（私聊要传）</summary>
		public byte realm;
		///<summary> 发送者性别（私聊要传）</summary>
		public byte sex;
		///<summary> 发送者的职业（私聊要传）</summary>
		public byte career;
		///<summary> 发送者的VIP等级（私聊要传）</summary>
		public byte vip;
		///<summary> 发送者的钻石VIP等级（私聊要传）</summary>
		public byte diamVip;
		///<summary> 头像（私聊要传）</summary>
		public string image;
		///<summary> 发送者的等级（私聊要传）</summary>
		public short lv;
		///<summary>  接收者roleId（私聊传）</summary>
		public int receiveRoleId;

		public PtS11017()
		{
		}
	}

	//PtC11018
	public class PtC11018
	{
		///<summary>roleid</summary>
		public int roleid;
		///<summary>voiceId</summary>
		public int voiceId;

		public PtC11018()
		{
		}
	}

	//PtS11018
	public class PtS11018
	{
		///<summary>响应结果 1：成功 2：失败</summary>
		public byte result;
		///<summary>聊天频道，0:世界，1:地图，2:队伍，3:好友，4:帮会，5:悬赏 ,6:私聊 7 系统频道因为没有语音，所以不会用到</summary>
		public byte channel;
		///<summary>voiceId</summary>
		public int voiceId;
		///<summary>语音数据base64</summary>
		public string voice;
		///<summary>秒</summary>
		public byte time;

		public PtS11018()
		{
		}
	}

	//PtC12005
	public class PtC12005
	{
		///<summary>目标场景ID</summary>
		public int intSceneId;
		///<summary>目标场景传送点ID</summary>
		public byte btId;
		///<summary>1：场景传送点 2：副本进度 3:场景怪物防止场景传送NPC和场景怪物in mapid; </summary>
		public byte btFlag;
		///<summary>传送至副本的目标副本ID</summary>
		public short stDungeonId;

		public PtC12005()
		{
		}
	}

	//PtS12005
	public class PtS12005
	{
		///<summary>0成功 //非0失败</summary>
		public int intResult;
		///<summary>横坐标偏移量</summary>
		public short stPosX;
		///<summary>纵坐标偏移量</summary>
		public short stPosY;
		///<summary>具体场景名字</summary>
		public string strName;
		///<summary>对应场景的模型路径</summary>
		public int intResId;
		///<summary>传送至副本的目标副本ID</summary>
		public short stDungeonId;

		public PtS12005()
		{
		}
	}

	//PtS13067
	public class PtS13067
	{
		///<summary>1成功登录，2超时导致登录失败</summary>
		public byte result;

		public PtS13067()
		{
		}
	}

	//PtC13068
	public class PtC13068
	{
		///<summary>角色ID</summary>
		public int roleId;

		public PtC13068()
		{
		}
	}

	//PtS13068
	public class PtS13068
	{
		///<summary>角色ID</summary>
		public int roleId;
		///<summary>头像名</summary>
		public string imageName;
		///<summary>0离线，1在线</summary>
		public byte state;

		public PtS13068()
		{
		}
	}

	//PtS59011
	public class PtS59011
	{
		///<summary>true=上传,false=下载</summary>
		public bool upload;

		public PtS59011()
		{
		}
	}
}
