/*
 * Carries a name and an integer state as one protobuf-net message; both are required, so each is
 * written even at its default.
 */
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// A state of 0 still reaches the wire, while -1 costs ten bytes as a default-format varint.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"ActiveTriggerSegConfigVo")]
	public class ActiveTriggerSegConfigVo : IExtensible
	{
		public ActiveTriggerSegConfigVo()
		{
		}
		
		//名称
		
		[ProtoMember(1, IsRequired = true, Name = @"name",DataFormat = DataFormat.Default)]
		public string name;
		
		//状态
		
		[ProtoMember(2, IsRequired = true, Name = @"state",DataFormat = DataFormat.Default)]
		public int state;
		

		
		
			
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
