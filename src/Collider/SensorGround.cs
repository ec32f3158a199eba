using UnityEngine;

public class SensorGround : MonoBehaviour {

	/// <summary>
	/// Static, so every SensorGround instance shares one flag. It starts true, so the plane counts
	/// as grounded before any trigger.
	/// </summary>
	public static bool onGround = true;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag.Equals("ground"))
		{
			onGround = true;
		}
	}
	
	private void OnTriggerExit(Collider other) {
		if(other.gameObject.tag.Equals("ground"))
		{
			onGround = false;
			// This message persists until AeroplaneGUI.Start resets the status.
			AeroplaneController.status = "Airplane have Takeoff";
		}
	}
}
