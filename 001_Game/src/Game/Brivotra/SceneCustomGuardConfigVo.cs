/*
 * Sets up a guard scene as a protobuf-net message: a monster group id, the guarded boss's id and
 * health-bar count, and a list of monster UIDs to protect.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// All four members are optional; zero ints are left off the wire, and listMonsterUID is never
	/// null after construction because of its initializer.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SceneCustomGuardConfigVo")]
	public class SceneCustomGuardConfigVo : IExtensible
	{
		public SceneCustomGuardConfigVo()
		{
		}
		
		//怪物的组ID
		
		[ProtoMember(1,Name = @"intMonId",DataFormat = DataFormat.Default)]
		public int intMonId;
		
		//被保卫的boss的uid
		
		[ProtoMember(2,Name = @"intBossId",DataFormat = DataFormat.Default)]
		public int intBossId;
		
		//boss的血条数
		
		[ProtoMember(3,Name = @"intBossHpCount",DataFormat = DataFormat.Default)]
		public int intBossHpCount;
		
		//要保护的怪物列表
		[ProtoMember(4,Name = @"listMonsterUID",DataFormat = DataFormat.Default)]
		public List<int> listMonsterUID = new List<int>();
		

		
		
			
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
