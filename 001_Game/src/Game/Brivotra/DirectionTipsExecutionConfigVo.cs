/*
 * Pairs a 2D direction point with a resource id string in one protobuf-net message.
 */
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// Both members are optional: a null resId is not written, and directionPoint keeps the
	/// initializer's fresh SerialPoint2D when the data lacks member 1.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"DirectionTipsExecutionConfigVo")]
	public class DirectionTipsExecutionConfigVo : IExtensible
	{
		public DirectionTipsExecutionConfigVo()
		{
		}
		//方向
		
		[ProtoMember(1,Name = @"directionPoint",DataFormat = DataFormat.Default)]
		public SerialPoint2D directionPoint = new SerialPoint2D();
		//资源id
		
		[ProtoMember(2,Name = @"resId",DataFormat = DataFormat.Default)]
		public string resId;
		
		
			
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
