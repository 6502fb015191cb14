/*
 * Configures an overhead health bar: an id, the monster UID, a showType string and a bar count, as
 * one protobuf-net message.
 */
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// showType is a plain string, so nothing here limits its values; optional members mean a null
	/// showType or a zero hpCount is left off the wire.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"ShowBossHpSegExecutionConfigVo")]
	public class ShowBossHpSegExecutionConfigVo : IExtensible
	{
		public ShowBossHpSegExecutionConfigVo()
		{
		}
		
		//编号
		
		[ProtoMember(1,Name = @"id",DataFormat = DataFormat.Default)]
		public int id;
		
		//怪物id
		
		[ProtoMember(2,Name = @"monsterUid",DataFormat = DataFormat.Default)]
		public int monsterUid;
		
		//头顶血条展示类型show，hide
		
		[ProtoMember(3,Name = @"showType",DataFormat = DataFormat.Default)]
		public string showType;
		
		//头顶血条条数
		
		[ProtoMember(4,Name = @"hpCount",DataFormat = DataFormat.Default)]
		public int hpCount;
		

		
		
			
			/*-----------------------以下工具自动生成请勿删除或修改--------------------*/
		#region 工具自动生成
		#endregion 工具自动生成
		
		#region Extensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
