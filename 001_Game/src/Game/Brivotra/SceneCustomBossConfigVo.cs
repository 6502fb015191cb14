/*
 * Sets up a boss fight as a protobuf-net message: the boss's intBossUID, an intBossHpCount and a
 * float time limit.
 */
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// SceneCustomLogicVo nests this as its bossVo member; zero counts or a zero limit are omitted
	/// on write and read back as 0.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SceneCustomBossConfigVo")]
	public class SceneCustomBossConfigVo : IExtensible
	{
		public SceneCustomBossConfigVo()
		{
		}
		
		//boss的UID
		
		[ProtoMember(1,Name = @"intBossUID",DataFormat = DataFormat.Default)]
		public int intBossUID;
		
		//boss的血条数
		
		[ProtoMember(2,Name = @"intBossHpCount",DataFormat = DataFormat.Default)]
		public int intBossHpCount;
		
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
