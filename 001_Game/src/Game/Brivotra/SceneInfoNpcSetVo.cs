/*
 * Places an NPC in a scene as a protobuf-net message: two int lists intPos and intHeader, a block
 * number and a scene id; SceneInfoConfig keys these in dicNpc.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// Both lists start empty and read back empty, never null, when the data has none; intBlock and
	/// intSceneId are written even when 0 because they are required.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SceneInfoNpcSetVo")]
	public class SceneInfoNpcSetVo : IExtensible
	{
		public SceneInfoNpcSetVo()
		{
		}
		
		//站立方向0=左     非0=右
		[ProtoMember(1, IsRequired = true, Name = @"intPos",DataFormat = DataFormat.Default)]
		public List<int> intPos = new List<int>();
		
		//头顶特效 0=无 1=丰登(发光) >=2=？？
		[ProtoMember(2, IsRequired = true, Name = @"intHeader",DataFormat = DataFormat.Default)]
		public List<int> intHeader = new List<int>();
		
		//场景block编号
		
		[ProtoMember(3, IsRequired = true, Name = @"intBlock",DataFormat = DataFormat.Default)]
		public int intBlock;
		
		//场景id
		
		[ProtoMember(4, IsRequired = true, Name = @"intSceneId",DataFormat = DataFormat.Default)]
		public int intSceneId;
		

		
		
			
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
