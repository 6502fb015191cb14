// Spine stand-in: replaces spine-unity's mesh-generation instruction and result types for this project; no mesh is built.
namespace Spine.Unity.MeshGeneration
{
	public class SubmeshInstruction
	{
	}

	public class SubmeshedMeshInstruction
	{
	}

	public class MeshAndMaterials
	{
	}
}
