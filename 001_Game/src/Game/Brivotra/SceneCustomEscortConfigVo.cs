/*
 * Sets up an escort scene as a protobuf-net message: a monster group id, a list of monster UIDs
 * and a time limit.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// listMonsterUID starts empty, so data with no entries yields an empty list rather than null;
	/// reading into an existing instance appends to the entries already there.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SceneCustomEscortConfigVo")]
	public class SceneCustomEscortConfigVo : IExtensible
	{
		public SceneCustomEscortConfigVo()
		{
		}
		
		//怪物的组ID
		
		[ProtoMember(1,Name = @"intMonId",DataFormat = DataFormat.Default)]
		public int intMonId;
		//要杀的怪物列表
		[ProtoMember(2,Name = @"listMonsterUID",DataFormat = DataFormat.Default)]
		public List<int> listMonsterUID = new List<int>();
		
		//限制时间
		
		[ProtoMember(3,Name = @"fltLimitTime",DataFormat = DataFormat.Default)]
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
