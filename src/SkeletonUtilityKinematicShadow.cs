using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This example script shows one way you can setup a ragdoll and still 
/// have animated mecanim animations for the recovery stage. 
/// </summary>

public class SkeletonUtilityKinematicShadow : MonoBehaviour {
	public Transform parent;
	Dictionary<Transform, Transform> shadowTable;
	GameObject shadowRoot;
	public bool hideShadow = true;

	void Start () {
		// The clone copies every component on this object, including this script; that copy is
		// destroyed below so the shadow never builds a shadow of its own.
		shadowRoot = (GameObject)Instantiate(gameObject);
		if(hideShadow) shadowRoot.hideFlags = HideFlags.HideInHierarchy;

		// With no parent assigned, the shadow hangs under this object's root, so it shares the
		// root's space rather than this object's.
		if (parent == null) {
			shadowRoot.transform.parent = transform.root;
		} else {
			shadowRoot.transform.parent = parent;
		}
		
		shadowTable = new Dictionary<Transform, Transform>();
		Destroy(shadowRoot.GetComponent<SkeletonUtilityKinematicShadow>());
		
		// Re-aligned after parenting, so the shadow starts on the same world pose as the original.
		shadowRoot.transform.position = transform.position; // position is the same for the rigidbodies. 
		shadowRoot.transform.rotation = transform.rotation;

		// scaleFactor is the world length of one local x unit: a lossy scale of 0.01 gives 0.01.
		// The shadow's scale is reset to one, so joint anchors are scaled by this factor to keep
		// their world spacing.
		Vector3 distTest = transform.TransformPoint(Vector3.right);
		float scaleFactor = Vector3.Distance(transform.position, distTest);
		shadowRoot.transform.localScale = Vector3.one;
		Joint[] joints = shadowRoot.GetComponentsInChildren<Joint>();
		foreach (Joint joint in joints) {
			joint.connectedAnchor *= scaleFactor;
		}
		
		// Disconnect the bones from the original skeleton.
		foreach (Joint j in GetComponentsInChildren<Joint>())
			Destroy(j);

		// With joints, rigidbodies and colliders removed, only the shadow takes part in physics.
		foreach (Rigidbody r in GetComponentsInChildren<Rigidbody>())
			Destroy(r);
		
		foreach (Collider c in GetComponentsInChildren<Collider>())
			Destroy(c);
		
		// Add bones to the skeleton's kinetic bone list.
		SkeletonUtilityBone[] sourceBones = shadowRoot.GetComponentsInChildren<SkeletonUtilityBone>();
		foreach (SkeletonUtilityBone s in GetComponentsInChildren<SkeletonUtilityBone>()) {
			// The root is skipped; the whole root is moved through the shadow's root rigidbody in
			// FixedUpdate.
			if (s.gameObject == gameObject)
				continue;

			foreach (SkeletonUtilityBone source in sourceBones) {
				// Only shadow bones that carry a Rigidbody are paired, and each original bone
				// pairs with the first such bone of the same name.
				if (source.GetComponent<Rigidbody>() == null)
					continue;

				if (source.boneName == s.boneName) {
					shadowTable.Add(source.transform, s.transform);
					break;
				}
			}
		}

		foreach (SkeletonUtilityBone b in sourceBones) {
			// Removed so the shadow bones keep the pose that physics gives them.
			Destroy(b);
		}
	}
	
	void FixedUpdate () {
		// Propagate the shadow rigidbody transform.
		shadowRoot.GetComponent<Rigidbody>().MovePosition(transform.position);
		shadowRoot.GetComponent<Rigidbody>().MoveRotation(transform.rotation);

		// propagate the bones mecanim -> ragdoll
		foreach (KeyValuePair<Transform, Transform> pair in shadowTable) {
			// Key is the shadow bone and Value the original, so each original bone takes the
			// shadow's local pose.
			pair.Value.localPosition = pair.Key.localPosition;
			pair.Value.localRotation = pair.Key.localRotation;
		}
	}
}
