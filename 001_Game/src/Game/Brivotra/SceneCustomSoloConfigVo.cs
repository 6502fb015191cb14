/*
 * Holds only a time limit for a solo scene, as a protobuf-net message nested by SceneCustomLogicVo
 * as soloVo.
 */
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// Its single member carries tag 2, and readers match it by that number, not by its place or
	/// name.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SceneCustomSoloConfigVo")]
	public class SceneCustomSoloConfigVo : IExtensible
	{
		public SceneCustomSoloConfigVo()
		{
		}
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
