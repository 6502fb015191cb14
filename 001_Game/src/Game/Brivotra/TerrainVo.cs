/*
 * Protobuf-net record for terrain data: two int sizes, a float cell size, two int-keyed height
 * dictionaries and three flat arrays, under tags 1 to 8. The dictionaries start empty, while the
 * arrays start null until deserialization or code assigns them. No member links the array lengths
 * to length and width, so readers must check bounds themselves.
 */
namespace Game.Brivotra {
	using ProtoBuf;
	using System;
	using System.Collections.Generic;

	[ProtoContract(Name="TerrainVo")][global::System.Serializable]
	public class TerrainVo : IExtensible {
		[ProtoMember(1, IsRequired=true, Name="length", DataFormat=DataFormat.Default)]
		public int length;
		[ProtoMember(2, IsRequired=true, Name="width", DataFormat=DataFormat.Default)]
		public int width;
		[ProtoMember(3, IsRequired=true, Name="m_fltCellsize", DataFormat=DataFormat.Default)]
		public float m_fltCellsize;
		[ProtoMember(4, IsRequired=true, Name="m_terrainDicHeight", DataFormat=DataFormat.Default)]
		public Dictionary<int, float> m_terrainDicHeight = new Dictionary<int, float>();
		/// <summary>
		/// Each key maps to its own float array, so different entries can have different lengths.
		/// </summary>
		[ProtoMember(5, IsRequired=true, Name="m_specialPointHeight", DataFormat=DataFormat.Default)]
		public Dictionary<int, float[]> m_specialPointHeight = new Dictionary<int, float[]>();
		/// <summary>
		/// Null until set, unlike the dictionaries above, so readers must check for null before
		/// use.
		/// </summary>
		[ProtoMember(6, IsRequired=true, Name="m_terrainListHeight", DataFormat=DataFormat.Default)]
		public float[] m_terrainListHeight;
		[ProtoMember(7, IsRequired=true, Name="m_mapTerrainValid", DataFormat=DataFormat.Default)]
		public bool[] m_mapTerrainValid;
		[ProtoMember(8, IsRequired=true, Name="m_terrainBlock", DataFormat=DataFormat.Default)]
		public int[] m_terrainBlock;
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
