/*
 * Names an event and one string parameter for it, carried as a protobuf-net message.
 */
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// Both strings are optional: a null one is skipped on write and stays null on read when
	/// absent, so param can come back null.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"NewbieEventExecutionConfigVo")]
	public class NewbieEventExecutionConfigVo : IExtensible
	{
		public NewbieEventExecutionConfigVo()
		{
		}
		
		//事件名称
		
		[ProtoMember(1,Name = @"eventName",DataFormat = DataFormat.Default)]
		public string eventName;
		
		//参数
		
		[ProtoMember(2,Name = @"param",DataFormat = DataFormat.Default)]
		public string param;
		

		
		
			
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
