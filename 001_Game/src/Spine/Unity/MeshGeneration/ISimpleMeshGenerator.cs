/*
 * Contract for building a Unity Mesh from a Skeleton at a settable scale.
 */
using UnityEngine;
using Spine.Unity;

namespace Spine.Unity.MeshGeneration {
	public interface ISimpleMeshGenerator {
		Mesh LastGeneratedMesh { get; }
		Mesh GenerateMesh (Skeleton skeleton);
		float Scale { set; }
	}
}
