/*
 * Pairs a type string with an ordered list of string arguments, as one protobuf-net message.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// argsList keeps element order through a round trip and is never null after construction, even
	/// when the data holds no arguments.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"StarElementVo")]
	public class StarElementVo : IExtensible
	{
		public StarElementVo()
		{
		}
		
		//类型
		
		[ProtoMember(1,Name = @"type",DataFormat = DataFormat.Default)]
		public string type;
		
		//参数
		[ProtoMember(2,Name = @"argsList",DataFormat = DataFormat.Default)]
		public List<string> argsList = new List<string>();
		

		
		
			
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
