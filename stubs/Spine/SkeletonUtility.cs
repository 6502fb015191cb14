// Spine stand-in: replaces spine-unity's SkeletonUtility and SkeletonUtilityBone for this project; they keep their bone names and constraints and move nothing.
using System.Collections.Generic;
using UnityEngine;

namespace Spine.Unity
{
	public class SkeletonUtility : MonoBehaviour
	{
		public readonly List<SkeletonUtilityConstraint> constraints = new List<SkeletonUtilityConstraint>();

		public static T GetInParent<T>(Transform origin) where T : Component
		{
			return origin.gameObject.GetComponentInParent<T>();
		}

		public void RegisterConstraint(SkeletonUtilityConstraint constraint) { constraints.Add(constraint); }
		public void UnregisterConstraint(SkeletonUtilityConstraint constraint) { constraints.Remove(constraint); }
	}

	public class SkeletonUtilityBone : MonoBehaviour
	{
		public string boneName;
	}
}
