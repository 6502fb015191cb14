/*
 * Bundles a strType string with six optional nested configs, one each for boss, extinct, guard,
 * moba, escort and solo scenes, as one protobuf-net message.
 */
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// Each nested member starts null and is written only when set, so the wire holds only the
	/// configs that were filled in, and every unfilled one reads back as null.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SceneCustomLogicVo")]
	public class SceneCustomLogicVo : IExtensible
	{
		public SceneCustomLogicVo()
		{
		}
		
		//类型
		
		[ProtoMember(1,Name = @"strType",DataFormat = DataFormat.Default)]
		public string strType;
		
		//boss配置
		
		[ProtoMember(2,Name = @"bossVo",DataFormat = DataFormat.Default)]
		public SceneCustomBossConfigVo bossVo;
		
		//怪物灭绝配置
		
		[ProtoMember(3,Name = @"extinctVo",DataFormat = DataFormat.Default)]
		public SceneCustomExtinctConfigVo extinctVo;
		
		//保卫boss配置
		
		[ProtoMember(4,Name = @"guardVo",DataFormat = DataFormat.Default)]
		public SceneCustomGuardConfigVo guardVo;
		
		//训练场配置
		
		[ProtoMember(5,Name = @"mobaVo",DataFormat = DataFormat.Default)]
		public SceneCustomMobaConfigVo mobaVo;
		
		//护送配置
		
		[ProtoMember(6,Name = @"escortVo",DataFormat = DataFormat.Default)]
		public SceneCustomEscortConfigVo escortVo;
		
		//单刷配置
		
		[ProtoMember(7,Name = @"soloVo",DataFormat = DataFormat.Default)]
		public SceneCustomSoloConfigVo soloVo;
		

		
		
			
			/*-----------------------以下工具自动生成请勿删除或修改--------------------*/
		#region 工具自动生成
		#endregion 工具自动生成
		
		#region Extensible
        private IExtension extensionObject;
        /// <summary>
        /// Tags read here that match none of the seven members are kept in extensionObject and
        /// written back out, so added data survives a round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
