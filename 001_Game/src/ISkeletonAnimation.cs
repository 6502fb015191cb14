/*
 * Contract for a Spine skeleton component: its Skeleton, three bone-update events that pass the
 * raising component, and LateUpdate.
 */
using UnityEngine;
using Spine;

public interface ISkeletonAnimation  {
	Skeleton Skeleton { get; }
	event UpdateBonesDelegate UpdateLocal;
	event UpdateBonesDelegate UpdateWorld;
	event UpdateBonesDelegate UpdateComplete;
	void LateUpdate ();
}

public delegate void UpdateBonesDelegate (ISkeletonAnimation skeletonRenderer);
