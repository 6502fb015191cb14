/*
 * Configures a camera move tied to a monster's bone: an id, the monster UID, a bone name, a move
 * speed and a skeletonActionName, as one protobuf-net message.
 */
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// All members are optional, so null names and zero numbers are skipped on write; a moveSpeed
	/// of 0.5 goes out as a tag byte plus four fixed float bytes, five in all.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SkeletonCameraSegExecutionConfigVo")]
	public class SkeletonCameraSegExecutionConfigVo : IExtensible
	{
		public SkeletonCameraSegExecutionConfigVo()
		{
		}
		
		//编号
		
		[ProtoMember(1,Name = @"id",DataFormat = DataFormat.Default)]
		public int id;
		
		//怪物uid
		
		[ProtoMember(2,Name = @"monsterUid",DataFormat = DataFormat.Default)]
		public int monsterUid;
		
		//骨骼点名称
		
		[ProtoMember(3,Name = @"boneName",DataFormat = DataFormat.Default)]
		public string boneName;
		
		//运镜地点速度
		
		[ProtoMember(4,Name = @"moveSpeed",DataFormat = DataFormat.Default)]
		public float moveSpeed;
		
		//动画名
		
		[ProtoMember(5,Name = @"skeletonActionName",DataFormat = DataFormat.Default)]
		public string skeletonActionName;
		

		
		
			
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
