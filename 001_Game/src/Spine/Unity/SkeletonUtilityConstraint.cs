/*
 * Base for constraint components that sit on a SkeletonUtilityBone: enabling registers the
 * component with the SkeletonUtility returned by SkeletonUtility.GetInParent for this transform,
 * disabling unregisters it, and subclasses supply DoUpdate.
 */
using UnityEngine;

namespace Spine.Unity {
	/// <summary>Abstract class for Spine-Unity inverse kinematics constraint MonoBehaviours. Automatically registers to SkeletonUtility.</summary>
	[ExecuteInEditMode]
	[RequireComponent(typeof(SkeletonUtilityBone))]
	public abstract class SkeletonUtilityConstraint : MonoBehaviour {
		protected SkeletonUtilityBone utilBone;
		protected SkeletonUtility skeletonUtility;

		protected virtual void OnEnable () {
			utilBone = GetComponent<SkeletonUtilityBone>();
			skeletonUtility = SkeletonUtility.GetInParent<SkeletonUtility>(transform);
			skeletonUtility.RegisterConstraint(this);
		}

		protected virtual void OnDisable () {
			// Unregisters from the SkeletonUtility stored in OnEnable, so this relies on OnEnable
			// having run first.
			skeletonUtility.UnregisterConstraint(this);
		}

		public abstract void DoUpdate ();
	}
}
