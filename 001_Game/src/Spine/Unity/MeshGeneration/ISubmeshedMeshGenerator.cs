/*
 * Two-step contract: derive an instruction from a Skeleton, then pass it to GenerateMesh.
 */
using System.Collections.Generic;

namespace Spine.Unity.MeshGeneration {
	
	public interface ISubmeshedMeshGenerator {
		SubmeshedMeshInstruction GenerateInstruction (Skeleton skeleton);
		MeshAndMaterials GenerateMesh (SubmeshedMeshInstruction wholeMeshInstruction);

		List<Slot> Separators { get; }
	}
}
