/*
 * On start, unless touchControl.ballCount is zero, gives two randomly chosen child objects a
 * special material and the names "explosive" and "extra", then removes this component.
 */
using UnityEngine;

public class ExplosiveCanRenamer : MonoBehaviour {
		 
	public Transform[] totalObjects;
	public Material explosiveMaterial;
	public Material extraBallMaterial;
	// Use this for initialization
	void Start () {
		if (touchControl.ballCount == 0) {
						return;
				}
		totalObjects = gameObject.GetComponentsInChildren<Transform> ();
		// The lower bound of 1 skips index 0, which is this object's own transform, and the upper
		// bound is exclusive.
		int rand1 = Random.Range (1, totalObjects.Length);
		int rand2 = Random.Range (1,totalObjects.Length);
		totalObjects [rand1].renderer.material = explosiveMaterial;
		totalObjects [rand2].renderer.material = extraBallMaterial;
		totalObjects [rand1].name = "explosive";
		totalObjects [rand2].name = "extra";
		Destroy (this);
	}
}
