/*
 * Describes one scene exit as a protobuf-net message, kept by SceneInfoConfigVo in listExit: its
 * type, a list of int positions, a strActive condition, its own UID and block, the target UID,
 * scene and navigation key, direction flags on both ends, a name, a height and a gravity.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// Tags, not declaration order, identify each member, so 8 and 12 sitting above 2 does not
	/// change the format; every member is required and written even at zero, and strActive starts
	/// as an empty string rather than null.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SceneInfoExitSetVo")]
	public class SceneInfoExitSetVo : IExtensible
	{
		public SceneInfoExitSetVo()
		{
		}
		
		//传送门类型
		
		[ProtoMember(1, IsRequired = true, Name = @"intType",DataFormat = DataFormat.Default)]
		public int intType;
		//坐标列表
		[ProtoMember(8, IsRequired = true, Name = @"intPos",DataFormat = DataFormat.Default)]
		public List<int> intPos = new List<int>();
		
		//通关条件
		[ProtoMember(12, IsRequired = true, Name = @"strActive",DataFormat = DataFormat.Default)]
		public string strActive = string.Empty;
		
		//消息UID
		
		[ProtoMember(2, IsRequired = true, Name = @"intUID",DataFormat = DataFormat.Default)]
		public int intUID;
		
		//传送去的消息UID
		
		[ProtoMember(3, IsRequired = true, Name = @"intToUID",DataFormat = DataFormat.Default)]
		public int intToUID;
		
		//传送方向
		
		[ProtoMember(4, IsRequired = true, Name = @"intFlag",DataFormat = DataFormat.Default)]
		public int intFlag;
		
		//传送去的传送方向
		
		[ProtoMember(5, IsRequired = true, Name = @"intToFlag",DataFormat = DataFormat.Default)]
		public int intToFlag;
		
		//场景block编号
		
		[ProtoMember(6, IsRequired = true, Name = @"intBlock",DataFormat = DataFormat.Default)]
		public int intBlock;
		
		//名称
		
		[ProtoMember(7, IsRequired = true, Name = @"strName",DataFormat = DataFormat.Default)]
		public string strName;
		
		//目标场景
		
		[ProtoMember(9, IsRequired = true, Name = @"intNextSceneId",DataFormat = DataFormat.Default)]
		public int intNextSceneId;
		
		//目标场景导航点
		
		[ProtoMember(10, IsRequired = true, Name = @"intNextNaviKey",DataFormat = DataFormat.Default)]
		public int intNextNaviKey;
		
		//高度
		
		[ProtoMember(11, IsRequired = true, Name = @"fltHeight",DataFormat = DataFormat.Default)]
		public float fltHeight;
		
		//重力
		
		[ProtoMember(13, IsRequired = true, Name = @"fltGravity",DataFormat = DataFormat.Default)]
		public float fltGravity;
		

		
		
			
			/*-----------------------以下工具自动生成请勿删除或修改--------------------*/
		#region 工具自动生成
		#endregion 工具自动生成
		
		#region Extensible
        private IExtension extensionObject;
        /// <summary>
        /// Unknown tags met while reading are stored in extensionObject and written back, so a
        /// field added to the data later is not dropped on a round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
