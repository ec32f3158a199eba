/*
 * Maps tracked head and hand objects onto flight inputs every frame and writes the results into
 * the shared data object. The camera follows a smoothed copy of the nose object's pose. Which
 * closed-hand objects are active picks the mode: both hands give pitch and roll, the left alone
 * toggles the brakes, and the right alone sets throttle. With no closed hand, the latches reset
 * and the control surfaces ease back to zero.
 */
using UnityEngine;

public class UIScripts : MonoBehaviour {

	[SerializeField] private AsetGameplay GP;
	[SerializeField] private Data data;
	
	[System.Serializable]
	public class AsetGameplay
	{
		public GameObject handRight;
		public GameObject handLeft;
		public GameObject noseCenter;
		public GameObject handCloseRight;
		public GameObject handCloseLeft;
		public GameObject cameraReal;
		public GameObject goDetectFace;
	}

	private float angleVertical;
	private float angleHorizontal;
	private float avgVertical;
	private float avgHorizontal;
	private float throttle;
	private bool isDasbor;
	Quaternion rotNose = Quaternion.Euler (0, 0, 0);
	Vector3 posNose = Vector3.zero;
	bool isBrakes = true;


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame

	bool oneWayDasbor = true;
	bool oneWayBrakes = true;
	void Update () {

		if (GP.noseCenter.active) 
		{
			rotNose = Quaternion.Lerp (rotNose, GP.noseCenter.transform.rotation, Time.deltaTime * 5);
			Vector3 vec = GP.noseCenter.transform.position;
			// Position is followed only while z is above 1, and z is mirrored as 50 minus z, so a
			// z of 10 places the camera at 40.
			if(vec.z > 1f)
			posNose = Vector3.Lerp(posNose,new Vector3 (vec.x, vec.y, 50-vec.z),  Time.deltaTime * 5);
			
		}
		if (GP.cameraReal.active) {
			GP.cameraReal.transform.localRotation = Quaternion.Inverse (rotNose);
			GP.cameraReal.transform.localPosition = posNose;
			
			
		}
		if (GP.handCloseLeft.active && GP.handCloseRight.active) 
		{
			Vector3 handLeft = GP.handLeft.transform.position;
			Vector3 handRight = GP.handRight.transform.position;
			// Both hands at z 28.5 give an elevator of 0, and both at 37 give (74-57)/17 = 1.
			// Aileron is positive when the left hand is higher than the right: a 15 unit gap gives
			// 1.
			data.Elevator = (handLeft.z+handRight.z-57)/17;
			data.Aileron = (handLeft.y-handRight.y)/15;
			Debug.Log ("avgVertical"+avgVertical+" data.Elevator "+data.Elevator+"  data.Aileron"+data.Aileron+"data.Rudder"+data.Rudder);
		}
		else if(GP.handCloseLeft.active && !GP.handCloseRight.active)
		{
			Vector3 vec = GP.handLeft.transform.position;
			// oneWayBrakes lets one left-hand pose toggle the brakes only once, and it is re-armed
			// only in the no-hand branch.
			if(vec.x < -15 && oneWayBrakes)
			{
				data.Brakedown = !data.Brakedown;
				oneWayBrakes = false;
			}
			Debug.Log ("Hand Left "+vec+" isBrkes "+data.Brakedown);

		}
		else if(!GP.handCloseLeft.active && GP.handCloseRight.active)
		{
			Vector3 vec = GP.handRight.transform.position;
			Debug.Log ("Hand right "+vec+" throttle "+data.Trottle);
			if(vec.x > 15)
			{
				
				// The target is (y+10)/6, so y = 20 aims at 5, and lerping by deltaTime*5 eases
				// toward it over several frames.
				data.Trottle = Mathf.Lerp(data.Trottle,(vec.y+10)/6,Time.deltaTime*5);

			}

		}
		else {
				Debug.Log ("No Hand");
				oneWayBrakes = true;
				oneWayDasbor = true;
				data.Flap = Mathf.Lerp(data.Flap,0,Time.deltaTime) ;

				data.Elevator = Mathf.Lerp(data.Elevator,0,Time.deltaTime) ;
				data.Aileron = Mathf.Lerp(data.Aileron,0,Time.deltaTime) ;
				data.Rudder = Mathf.Lerp(data.Rudder,0,Time.deltaTime) ;
			
		}
		if (GP.handLeft.active && GP.handRight.active) {
			data.IsDuoHand = true;
			GP.goDetectFace.active = false;
		} else {
			data.IsDuoHand = false;
			GP.goDetectFace.active = true;

	
		}
	}

	void OnGUI () {

	}
	
}
