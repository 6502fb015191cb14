/*
 * Holds an id, a dramaId and a float delay as one protobuf-net message.
 */
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// None of the members is required, so zeros are left off the wire; the float delay takes a
	/// fixed four bytes when written, while the ints are varints.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"DramaSegExecutionConfigVo")]
	public class DramaSegExecutionConfigVo : IExtensible
	{
		public DramaSegExecutionConfigVo()
		{
		}
		
		//编号
		
		[ProtoMember(1,Name = @"id",DataFormat = DataFormat.Default)]
		public int id;
		
		//对白配置表
		
		[ProtoMember(2,Name = @"dramaId",DataFormat = DataFormat.Default)]
		public int dramaId;
		
		//延迟执行
		
		[ProtoMember(3,Name = @"delay",DataFormat = DataFormat.Default)]
		public float delay;
		

		
		
			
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
