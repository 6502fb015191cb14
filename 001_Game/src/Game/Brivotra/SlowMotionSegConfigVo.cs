/*
 * Holds a single required float speed for a slow-motion segment as a protobuf-net message.
 */
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// Being required, a speed of 0 is still written, costing one tag byte and four float bytes.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SlowMotionSegConfigVo")]
	public class SlowMotionSegConfigVo : IExtensible
	{
		public SlowMotionSegConfigVo()
		{
		}
		
		//速度
		
		[ProtoMember(1, IsRequired = true, Name = @"speed",DataFormat = DataFormat.Default)]
		public float speed;
		

		
		
			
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
