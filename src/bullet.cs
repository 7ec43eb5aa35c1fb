using UnityEngine;

public class bullet : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// One unit per frame along local x, so speed follows the frame rate.
		transform.Translate (1,0,0);
	}
}
