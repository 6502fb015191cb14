/*
 * Describes one camera move as a protobuf-net message: an id, a move speed, an angular speed and a
 * target point nested as its own message.
 */
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// Members are optional, so zero speeds are left off the wire and read back as 0; destPos
	/// starts as a new SerialPoint3D, so data without member 4 keeps that fresh point.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"CameraPosSegExecutionConfigVo")]
	public class CameraPosSegExecutionConfigVo : IExtensible
	{
		public CameraPosSegExecutionConfigVo()
		{
		}
		
		//编号
		
		[ProtoMember(1,Name = @"id",DataFormat = DataFormat.Default)]
		public int id;
		
		//运镜地点速度
		
		[ProtoMember(2,Name = @"moveSpeed",DataFormat = DataFormat.Default)]
		public float moveSpeed;
		
		//运镜地角速度
		
		[ProtoMember(3,Name = @"angularSpeed",DataFormat = DataFormat.Default)]
		public float angularSpeed;
		
		//目标位置配置
		
		[ProtoMember(4,Name = @"destPos",DataFormat = DataFormat.Default)]
		public SerialPoint3D destPos = new SerialPoint3D();
		
		
			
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
