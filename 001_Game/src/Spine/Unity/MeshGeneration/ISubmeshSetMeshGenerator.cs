/*
 * Contract for meshing a range of submesh instructions together with their materials.
 */
using UnityEngine;

namespace Spine.Unity.MeshGeneration {
	public interface ISubmeshSetMeshGenerator {
		MeshAndMaterials GenerateMesh (ExposedList<SubmeshInstruction> instructions, int startSubmesh = 0, int endSubmesh = int.MaxValue);
		bool GenerateNormals { get; set; }
	}
}
