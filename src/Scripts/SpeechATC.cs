/*
 * Plays the takeoff clip once when the game first enters GAMEPLAY. When the clip ends, it marks
 * the takeoff speech done, sets the status and counts seconds into the shared timer until a total
 * crash.
 */
using UnityEngine;

public class SpeechATC : MonoBehaviour {

	[SerializeField] private Data data;
	[SerializeField] private AeroplaneGUI gui;
	private float timer;
	private bool playTimer = false;

	[SerializeField] private AudioClip acTakeoff;
	private AudioSource asTakeoff;
	public static bool speechTakeoff = true;
	AeroplaneController plane;
	bool oneWay = true;
	bool oneWayRun = true;

	
	[Range(0.0f, 1.0f)][SerializeField] private float volumeSpeech = 1.0f;
	// Use this for initialization
	void Start () {
		plane = GetComponent<AeroplaneController>();

		asTakeoff = gameObject.AddComponent<AudioSource> ();
		asTakeoff.clip = acTakeoff;
		asTakeoff.volume = volumeSpeech;


		
	}
	
	// Update is called once per frame
	void Update () {
		if (oneWayRun && data.State == STATES.GAMEPLAY) 
		{
			if(!asTakeoff.isPlaying)asTakeoff.Play ();
			AeroplaneController.status = "Communication with ATC";
			oneWayRun = false;
		}

		if (data.State != STATES.GAMEPLAY && asTakeoff.isPlaying) {
			asTakeoff.Stop();

		}


		if (playTimer && !data.IsTotalCrash) {
			timer += Time.deltaTime;

			// The remainder past one second is dropped on reset, so with 0.3 s frames each tick
			// comes at 1.2 s, not 1.0 s.
			if (timer > 1) 
			{
				AeroplaneController.timer++;

				timer = 0;
			}
		}
		// Requiring !oneWayRun keeps this from firing before the clip starts. A clip stopped early
		// by leaving GAMEPLAY also counts as ended.
		if(!asTakeoff.isPlaying && oneWay && !oneWayRun)
		{
			speechTakeoff = false;
			oneWay = false;
			playTimer = true;
			AeroplaneController.status = "Ready to Takeoff";

		}

	}
}
