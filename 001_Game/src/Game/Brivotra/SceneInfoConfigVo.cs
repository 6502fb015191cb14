using System.Collections.Generic;
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// One scene's layout. Members are IsRequired and written even at defaults, so intNaviType keeps
	/// every value, including 0, rather than coming back as 1 from the initializer.
	/// Member 8's wire name is "ProtoMember", not "strMapData", so
	/// changing it would break readers matching by name. fltCameraHeight defaults to 0.5 when
	/// unset. bornX, bornY and bornBlock together give the player spawn.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SceneInfoConfigVo")]
	public class SceneInfoConfigVo : IExtensible
	{
		/// <summary>
		/// Needed by serializers that build the object before setting fields.
		/// </summary>
		public SceneInfoConfigVo()
		{
		}
		
		//场景id
		
		[ProtoMember(1, IsRequired = true, Name = @"intSceneId",DataFormat = DataFormat.Default)]
		public int intSceneId;
		
		//场景名称
		
		[ProtoMember(2, IsRequired = true, Name = @"strSceneName",DataFormat = DataFormat.Default)]
		public string strSceneName;
		
		//限制等级
		
		[ProtoMember(3, IsRequired = true, Name = @"intLimitLv",DataFormat = DataFormat.Default)]
		public int intLimitLv;
		
		//场景类型
		
		[ProtoMember(4, IsRequired = true, Name = @"intSceneType",DataFormat = DataFormat.Default)]
		public int intSceneType;
		
		//场景地下城类型
		
		[ProtoMember(5, IsRequired = true, Name = @"intDungeonType",DataFormat = DataFormat.Default)]
		public int intDungeonType;
		
		//场景地图资源
		
		[ProtoMember(6, IsRequired = true, Name = @"strResId",DataFormat = DataFormat.Default)]
		public string strResId;
		
		//天气类型
		
		[ProtoMember(7, IsRequired = true, Name = @"intWeatherType",DataFormat = DataFormat.Default)]
		public int intWeatherType;
		
		//地图数据字段
		
		[ProtoMember(8, IsRequired = true, Name = @"ProtoMember",DataFormat = DataFormat.Default)]
		public string strMapData;
		
		//地图数据字段2
		
		[ProtoMember(9, IsRequired = true, Name = @"strMapData2",DataFormat = DataFormat.Default)]
		public string strMapData2;
		
		//摄像机默认位置
		
		[ProtoMember(10, IsRequired = true, Name = @"vecCameraPos",DataFormat = DataFormat.Default)]
		public SerialPoint3D vecCameraPos = new SerialPoint3D();
		
		//摄像机高度
		
		[ProtoMember(11, IsRequired = true, Name = @"fltCameraHeight",DataFormat = DataFormat.Default)]
		public float fltCameraHeight = 0.5f;
		
		//导航类型
		
		[ProtoMember(12, IsRequired = true, Name = @"intNaviType",DataFormat = DataFormat.Default)]
		public int intNaviType = 1;
		
		//初始出生的Npc列表
		[ProtoMember(13, IsRequired = true, Name = @"listNpc",DataFormat = DataFormat.Default)]
		public List<int> listNpc = new List<int>();
		//场景出口信息
		[ProtoMember(14, IsRequired = true, Name = @"listExit",DataFormat = DataFormat.Default)]
		public List<SceneInfoExitSetVo> listExit = new List<SceneInfoExitSetVo>();
		
		//地图起始坐标X
		
		[ProtoMember(15, IsRequired = true, Name = @"fltMapStartPosX",DataFormat = DataFormat.Default)]
		public float fltMapStartPosX;
		
		//地图起始坐标Y
		
		[ProtoMember(16, IsRequired = true, Name = @"fltMapStartPosY",DataFormat = DataFormat.Default)]
		public float fltMapStartPosY;
		//初始刷出的怪物列表
		[ProtoMember(17, IsRequired = true, Name = @"listMon",DataFormat = DataFormat.Default)]
		public List<int> listMon = new List<int>();
		
		//玩家出生点X
		
		[ProtoMember(18, IsRequired = true, Name = @"bornX",DataFormat = DataFormat.Default)]
		public int bornX;
		
		//玩家出生点Y
		
		[ProtoMember(19, IsRequired = true, Name = @"bornY",DataFormat = DataFormat.Default)]
		public int bornY;
		
		//玩家出生Block
		
		[ProtoMember(20, IsRequired = true, Name = @"bornBlock",DataFormat = DataFormat.Default)]
		public int bornBlock;
		

		
		
			
			/*-----------------------以下工具自动生成请勿删除或修改--------------------*/
		#region 工具自动生成
		#endregion 工具自动生成
		
		#region Extensible
        private IExtension extensionObject;
        /// <summary>
        /// Holds unknown fields so they round-trip instead of being dropped.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
