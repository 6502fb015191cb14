/*
 * Holds two monster group ids, intJusticeMonId and intEvilMonId, plus a time limit, as one
 * protobuf-net message nested by SceneCustomLogicVo as mobaVo.
 */
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// A group id of 0 is omitted on write and comes back as 0, so 0 cannot be told apart from a
	/// missing value.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SceneCustomMobaConfigVo")]
	public class SceneCustomMobaConfigVo : IExtensible
	{
		public SceneCustomMobaConfigVo()
		{
		}
		
		//正义NPC怪物的组ID
		
		[ProtoMember(1,Name = @"intJusticeMonId",DataFormat = DataFormat.Default)]
		public int intJusticeMonId;
		
		//邪恶NPC怪物的组ID
		
		[ProtoMember(2,Name = @"intEvilMonId",DataFormat = DataFormat.Default)]
		public int intEvilMonId;
		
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
