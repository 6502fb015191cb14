using System.Collections.Generic;
using UnityEngine;

namespace Spine.Unity.Modules {
	//
	//Add this to the same GameObject as the root SkeletalAnimation component.
	//It creates a shadow copy of the skeleton. The joints, colliders and rigidbodies are removed from the original bones.
	//Each physics step the original bones take the local position and rotation of their shadow bones.
	public class SkeletonUtilityKinematicShadow : MonoBehaviour {
		Dictionary<Transform, Transform> shadowTable;
		GameObject shadowRoot;
		public Transform parent;
		public bool hideShadow = true;
		void Start () {
			// The copy keeps the joints, colliders and rigidbodies, so it must be made before they
			// are stripped from this skeleton below.
			shadowRoot = (GameObject)UnityEngine.Object.Instantiate(gameObject);
			if (hideShadow) {
				shadowRoot.hideFlags = HideFlags.HideInHierarchy;
			}
			if (parent == null) {
				shadowRoot.transform.parent = transform.root;
			} else {
				shadowRoot.transform.parent = parent;
			}
			shadowTable = new Dictionary<UnityEngine.Transform, UnityEngine.Transform>();
			// Removed so the copy does not go on to make a shadow of its own.
			Destroy(shadowRoot.GetComponent<SkeletonUtilityKinematicShadow>());
			//Move shadowed SkelRoot to transform of origianl skelRoot
			shadowRoot.transform.position = transform.position;
			shadowRoot.transform.rotation = transform.rotation;
			// World length of one local x unit. With the original scaled by 2, every copied joint
			// anchor doubles to suit the shadow's unit local scale.
			Vector3 oneRight = transform.TransformPoint(Vector3.right);
			float size = Vector3.Distance (transform.position, oneRight);
			shadowRoot.transform.localScale = Vector3.one;

			var shadowedJoints = shadowRoot.GetComponentsInChildren<Joint>();
			foreach (var j in shadowedJoints) {
				j.connectedAnchor *= size;
			}

			// Joints go first, since each one needs the rigidbody on its object.
			var joints = GetComponentsInChildren<Joint>();
			foreach (var j in joints) {
				Destroy(j);
			}
			//Remove all rigidbodies, joints and colliders from this skeleton
			var rigidbodies = GetComponentsInChildren<Rigidbody>();
			foreach (var r in rigidbodies) {
				Destroy(r);
			}

			var colliders = GetComponentsInChildren<Collider>();
			foreach (var c in colliders) {
				Destroy(c);
			}

			//Get all bones in skeleton
			var shadowedUtilBones = shadowRoot.GetComponentsInChildren<SkeletonUtilityBone>();
			var utilBones = GetComponentsInChildren<SkeletonUtilityBone>();
			//Create a reference table: shadowTransform->transformInSkeleton
			foreach (var ub in utilBones) {
				if (ub.gameObject == gameObject) {
					continue;//This is same gameobject as root, skip
				}
				foreach (var si in shadowedUtilBones) {
					if (si.GetComponent<Rigidbody>() == null) {
						continue;
					}

					if (si.boneName == ub.boneName) {
						// The first shadow bone that has a rigidbody and the same boneName wins. A
						// second original bone of that name repeats the key, and Add throws.
						shadowTable.Add(si.transform, ub.transform);
						break;
					}
				}
			}
			foreach (var s in shadowedUtilBones) {
				//All Skeleton util bones are removed from the shadowed skelelton. 
				//The skeletonUtility on the shadow skeleton will stop working because of this, but that doesn't matter (We only need the transform data from the shadowed skeleton)
				Destroy(s);
			}
		}

		void FixedUpdate() {
			// The shadow root must carry a Rigidbody here.
			shadowRoot.GetComponent<Rigidbody>().MovePosition(transform.position);
			shadowRoot.GetComponent<Rigidbody>().MoveRotation(transform.rotation);
			foreach (KeyValuePair<Transform, Transform> pair in shadowTable) {
				//Move each bone in the game to the same position and rotation as its shadow bone
				pair.Value.localPosition = pair.Key.localPosition;
				pair.Value.localRotation = pair.Key.localRotation;
			}
		}
	}

}
