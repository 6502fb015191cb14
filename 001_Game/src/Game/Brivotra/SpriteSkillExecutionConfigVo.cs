/*
 * Links a sprite monster group and UID to a monster skill and a map of int pairs, as one
 * protobuf-net message.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// monsterSkillId travels under the wire name skillId, so renaming the field leaves the format
	/// alone.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SpriteSkillExecutionConfigVo")]
	public class SpriteSkillExecutionConfigVo : IExtensible
	{
		public SpriteSkillExecutionConfigVo()
		{
		}
		
		//精灵怪分组

		[ProtoMember(1,Name = @"spriteGroup",DataFormat = DataFormat.Default)]
		public string spriteGroup;
		
		//精灵怪id
		
		[ProtoMember(2,Name = @"monsterUid",DataFormat = DataFormat.Default)]
		public int monsterUid;
		//精灵怪技能
		
		[ProtoMember(3, Name = @"skillId", DataFormat = DataFormat.Default)]
		public int monsterSkillId;

		/// <summary>
		/// playerSkillDic starts empty and is written as repeated key/value entries under tag 4; an
		/// empty map writes nothing and reads back empty.
		/// </summary>
		[ProtoMember(4, Name = @"playerSkillDic", DataFormat = DataFormat.Default)]
		public Dictionary<int, int> playerSkillDic = new Dictionary<int, int>();

		
		
			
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
