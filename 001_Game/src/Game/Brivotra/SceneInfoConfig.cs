/*
 * Collects scene-wide tables in one protobuf-net message: scenes keyed by int as
 * SceneInfoConfigVo, a list of exit keys, navigation node links, block links, and NPC and monster
 * set tables.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// All six members are required and start as empty collections, so a fresh instance serializes
	/// to no entries and none of them reads back as null; each dictionary goes on the wire as
	/// repeated key/value pairs under its tag.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SceneInfoConfig")]
	public class SceneInfoConfig : IExtensible
	{
		public SceneInfoConfig()
		{
		}
		
		//场景数据
		
		[ProtoMember(1, IsRequired = true, Name = @"dicSceneInfo",DataFormat = DataFormat.Default)]
		public Dictionary<int,SceneInfoConfigVo> dicSceneInfo = new Dictionary<int,SceneInfoConfigVo>();
		//场景紧急出口的记录Key列表
		[ProtoMember(2, IsRequired = true, Name = @"listExitKey",DataFormat = DataFormat.Default)]
		public List<int> listExitKey = new List<int>();
		//场景导航点链接数据
		
		[ProtoMember(3, IsRequired = true, Name = @"dicLink",DataFormat = DataFormat.Default)]
		public Dictionary<int,SceneNaviNodeConfig> dicNodeLink = new Dictionary<int,SceneNaviNodeConfig>();
		//切片链接数据
		
		[ProtoMember(4, IsRequired = true, Name = @"dicLink",DataFormat = DataFormat.Default)]
		public Dictionary<int,SceneBlockNodeConfig> dicBlockLink = new Dictionary<int,SceneBlockNodeConfig>();
		//NpcSet表里的数据
		
		[ProtoMember(5, IsRequired = true, Name = @"dicNpc",DataFormat = DataFormat.Default)]
		public Dictionary<int,SceneInfoNpcSetVo> dicNpc = new Dictionary<int,SceneInfoNpcSetVo>();
		//MonSet表里的数据
		
		[ProtoMember(6, IsRequired = true, Name = @"dicMonSet",DataFormat = DataFormat.Default)]
		public Dictionary<int,SceneInfoMonSetVo> dicMonSet = new Dictionary<int,SceneInfoMonSetVo>();
		

		
		
			
			/*-----------------------以下工具自动生成请勿删除或修改--------------------*/
		#region 工具自动生成
		#endregion 工具自动生成
		
		#region Extensible
        private IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false this hands back whatever extensionObject already holds; with
        /// true it creates the store on first use.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
