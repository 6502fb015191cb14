// Engine stand-in: replaces UnityEngine's physics types for this project: colliders and bodies keep their values; no ray hits anything.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
	}

	public class BoxCollider : Collider
	{
	}

	public class MeshCollider : Collider
	{
	}

	public class CapsuleCollider : Collider
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = Vector2.one;
		public Vector2 center { get; set; }
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints { get; set; }
		public bool detectCollisions { get; set; } = true;
		/// <summary>
		/// The transform moves at once here. Unity applies MovePosition in the next physics step.
		/// </summary>
		public void MovePosition(Vector3 position) { transform.position = position; }
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
	}

	public class Joint : Component
	{
		public Vector3 connectedAnchor { get; set; }
	}

	public enum RigidbodyConstraints
	{
		FreezePositionY = 4,
		FreezeRotation = 112
	}

	public struct LayerMask
	{
		static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
		/// <summary>
		/// An unknown name is given the next free index here, up to 32. Unity returns -1 for a
		/// layer name that is not defined.
		/// </summary>
		public static int NameToLayer(string layerName)
		{
			int i = names.IndexOf(layerName);
			if (i >= 0) return i;
			if (names.Count >= 32) return -1;
			names.Add(layerName);
			return names.Count - 1;
		}
	}

	public class NavMeshPath
	{
		public Vector3[] corners { get; internal set; } = new Vector3[0];
	}

	public static class NavMesh
	{
		public const int AllAreas = -1;
		public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
		{
			// No path is ever found: the corners are cleared and false is returned, where Unity
			// computes a path over the baked NavMesh.
			path.corners = new Vector3[0];
			return false;
		}
	}

	public class SphereCollider : Collider
	{
	}

	public struct RaycastHit2D
	{
	}

	public static class Physics
	{
	}
}
