/*
 * Holds the game's audio clips and, in Start, adds one AudioSource per clip to this GameObject,
 * giving each its clip and its inspector volume. The sources are public so other code can play
 * them. They stay null until Start has run, so reading them earlier, for example from another
 * script's Awake, gives null.
 */
using UnityEngine;

public class SoundsManager : MonoBehaviour {

	[SerializeField] private AudioClip musikOpening;
	[HideInInspector] public AudioSource musikOpeningSource;
	/// <summary>
	/// Range keeps the inspector slider within 0 to 1, which matches the range of AudioSource
	/// volume.
	/// </summary>
	[Range(0.0f, 1.0f)][SerializeField] private float volumeMusikOpening = 1.0f;

	[SerializeField] private AudioClip SpeechOpening;
	[SerializeField] private AudioClip SpeechMission;
	[SerializeField] private AudioClip SFXCling; 
	[SerializeField] private AudioClip Cring;

	[HideInInspector] public AudioSource SpeechOpeningSource;
	[Range(0.0f, 1.0f)][SerializeField] private float volumeSpeechOpening = 1.0f;
	[HideInInspector] public AudioSource SpeechMissionSource;
	[Range(0.0f, 1.0f)][SerializeField] private float volumeSpeechMission = 1.0f;
	[HideInInspector] public AudioSource SFXClingSource;
	[Range(0.0f, 1.0f)][SerializeField] private float volumeSFXCling = 1.0f;
	[HideInInspector] public AudioSource CringSource;
	[Range(0.0f, 1.0f)][SerializeField] private float volumeCring = 1.0f;

	[SerializeField] private AudioClip missionFails;
	[SerializeField] private AudioClip missionAccomplished;

	[HideInInspector] public AudioSource missionFailsSource;
	[Range(0.0f, 1.0f)][SerializeField] private float volumeMissionFails = 1.0f;

	bool oneTimeMissionFails = true;

	[HideInInspector] public AudioSource missionAccomplishedSource;
	[Range(0.0f, 1.0f)][SerializeField] private float volumeMissionAccomplished = 1.0f;
	
	bool oneTimeMissionAccomplished = true;
	// Use this for initialization
	void Start () {

		// Volume is copied only once, here. Changing a volume field later at runtime does not
		// reach the source, so the source must be set directly.
		musikOpeningSource = gameObject.AddComponent<AudioSource> ();
		musikOpeningSource.clip = musikOpening;
		musikOpeningSource.volume = volumeMusikOpening;

		SpeechOpeningSource = gameObject.AddComponent<AudioSource> ();
		SpeechOpeningSource.clip = SpeechOpening;
		SpeechOpeningSource.volume = volumeSpeechOpening;

		SpeechMissionSource = gameObject.AddComponent<AudioSource> ();
		SpeechMissionSource.clip = SpeechMission;
		SpeechMissionSource.volume = volumeSpeechMission;

		SFXClingSource = gameObject.AddComponent<AudioSource> ();
		SFXClingSource.clip = SFXCling;
		SFXClingSource.volume = volumeSFXCling;

		CringSource = gameObject.AddComponent<AudioSource> ();
		CringSource.clip = Cring;
		CringSource.volume = volumeCring;

		// All sources live on this one GameObject, so disabling or destroying it silences every
		// one of them.
		missionFailsSource = gameObject.AddComponent<AudioSource> ();
		missionAccomplishedSource = gameObject.AddComponent<AudioSource> ();
		missionFailsSource.clip = missionFails;
		missionAccomplishedSource.clip = missionAccomplished;
		missionFailsSource.volume = volumeMissionFails;
		missionAccomplishedSource.volume = volumeMissionAccomplished;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
