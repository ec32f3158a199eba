using UnityEngine;

public class RotationResistance : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// Written every frame in world space, so any parent or physics rotation is overwritten.
		transform.rotation = Quaternion.Euler(20.5f, 0, 0);
	}
}
