/*
 * Each frame it reads crash flags from the detector scripts on the plane's children and the shared
 * ground sensor, then writes the plane's rotation, ground contact, crash and mission-complete
 * state into Data. Only in the GAMEPLAY state, with no takeoff speech and no crash, does it fly
 * the plane: speed eases toward throttle, the controls turn it in proportion to speed, and it
 * moves forward and sinks when slow in the air. Start must run before Update, because Update uses
 * the detectors Start caches.
 */
using UnityEngine;

// Flies the plane from the pilot's controls in Data, and hands the game the plane's state through Data.
public class AeroplaneController : MonoBehaviour {

	public static int point;
	public static string status;
	public static string messageWarning;
	public static int timer;

	[SerializeField] private Data data;
	[SerializeField] private Transform points;
	[SerializeField] private float maxSpeed = 50f;
	[SerializeField] private float acceleration = 0.2f;
	[SerializeField] private float flyingSpeed = 25f;
	[SerializeField] private float pitchRate = 20f;
	[SerializeField] private float rollRate = 45f;
	[SerializeField] private float yawRate = 15f;
	[SerializeField] private float sinkRate = 10f;

	public float Altitude { get; private set; }
	public float ForwardSpeed { get; private set; }

	private float groundHeight;
	private DetectNose nose;
	private DetectWingLeft wingLeft;
	private DetectWingRight wingRight;
	private DetectVerticalStabilizer stabilizer;

	// Use this for initialization
	void Start () {
		point = 0;
		// The starting height is the zero for Altitude, so a plane built at y 1.5 reads altitude 0
		// on the runway.
		groundHeight = transform.position.y;
		nose = GetComponentInChildren<DetectNose>();
		wingLeft = GetComponentInChildren<DetectWingLeft>();
		wingRight = GetComponentInChildren<DetectWingRight>();
		stabilizer = GetComponentInChildren<DetectVerticalStabilizer>();
	}

	// Update is called once per frame
	void Update () {
		// The last child of points is the final checkpoint, so points needs at least one child;
		// the mission is complete once that checkpoint's isActive is false.
		SkriptPoint lastPoint = points.GetChild(points.childCount - 1).GetComponent<SkriptPoint>();
		data.RotationPlane = transform.eulerAngles;
		data.IsOnGround = SensorGround.onGround;
		data.IsTotalCrash = nose.cresh || wingLeft.cresh || wingRight.cresh || stabilizer.cresh;
		data.IsMissionComplate = lastPoint != null && !lastPoint.isActive;
		Altitude = transform.position.y - groundHeight;

		if (data.State != STATES.GAMEPLAY || SpeechATC.speechTakeoff || data.IsTotalCrash)
			return;

		if (data.Brakedown && data.IsOnGround)
			ForwardSpeed = 0;
		else
			ForwardSpeed = Mathf.Lerp(ForwardSpeed, Mathf.Clamp(data.Trottle, 0f, 1f) * maxSpeed, Time.deltaTime * acceleration);

		// Turn rates scale with speed: at 25 of 50 and deltaTime 0.02, control is 0.01, so full
		// elevator pitches 0.2 degrees in that frame, and a stopped plane cannot turn.
		float control = ForwardSpeed / maxSpeed * Time.deltaTime;
		transform.Rotate(data.Elevator * pitchRate * control, data.Rudder * yawRate * control, -data.Aileron * rollRate * control);
		transform.position += transform.forward * (ForwardSpeed * Time.deltaTime);
		// Below flyingSpeed in the air, the plane drops sinkRate units per second on top of its
		// forward motion.
		if (!data.IsOnGround && ForwardSpeed < flyingSpeed)
			transform.position += new Vector3(0, -sinkRate * Time.deltaTime, 0);
	}
}
