/*
 * Lists the monster UIDs to wipe out and a time limit, as one protobuf-net message nested by
 * SceneCustomLogicVo as extinctVo.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// Each UID in the list is written as its own tag-1 entry; an empty list writes nothing and
	/// reads back as the initializer's empty list.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SceneCustomExtinctConfigVo")]
	public class SceneCustomExtinctConfigVo : IExtensible
	{
		public SceneCustomExtinctConfigVo()
		{
		}
		
		//需要灭绝的怪物列表
		[ProtoMember(1,Name = @"listMonsterUID",DataFormat = DataFormat.Default)]
		public List<int> listMonsterUID = new List<int>();
		
		//限制时间
		
		[ProtoMember(2,Name = @"fltLimitTime",DataFormat = DataFormat.Default)]
		public float fltLimitTime;
		

		
		
			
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
