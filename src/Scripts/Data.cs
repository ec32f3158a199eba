using UnityEngine;

// What the menus, the controls and the plane share: the states, the pilot's controls and the plane's state.
public class Data : MonoBehaviour {

	public STATES State = STATES.TO_MAINPAGE;
	public STATES ControlState;
	public STATES_CAM CamState;

	public float Trottle;
	public float Elevator;
	public float Aileron;
	public float Rudder;
	public float Flap;
	public bool Brakedown = true;
	public bool IsDuoHand;

	public bool IsMissionComplate;
	public bool IsTotalCrash;
	public bool IsOnGround;
	public Vector3 RotationPlane;
}
