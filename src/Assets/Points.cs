/*
 * Turns every child of this object into a trigger point that carries its child index, gives the
 * first child the orange texture, and plays the effect clip once each time the public flag is set.
 */
using UnityEngine;


public class Points : MonoBehaviour {

	[HideInInspector]
	public bool oneWayPlaySoundEfk = false;
	private GameObject[] pointOut;

	[SerializeField]
	private AudioClip effect;

	private AudioSource effectSource;

	[SerializeField, Range(0f, 1f)]
	private float volumeEffect = 1f;


	// Use this for initialization
	void Start () {
		int TotalChileds = transform.childCount;

		pointOut = new GameObject[TotalChileds];
		for (int i = 0; i < TotalChileds; i++)
		{
			pointOut[i] = transform.GetChild(i).gameObject;
			pointOut[i].AddComponent<BoxCollider>();
			pointOut[i].GetComponent<BoxCollider>().isTrigger = true;
			pointOut[i].AddComponent<SkriptPoint>();
			pointOut[i].GetComponent<SkriptPoint>().id = i;
		}

		// ORANGE
		pointOut[0].GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("orange");

		effectSource = gameObject.AddComponent<AudioSource>();
		effectSource.clip = effect; effectSource.volume = volumeEffect;
	}

	// Update is called once per frame
	void Update () {
		// The flag is cleared right after playing, so however often it is set within one frame,
		// the clip is started only once.
		if (oneWayPlaySoundEfk)
		{
			effectSource.Play();
			oneWayPlaySoundEfk = false;
		}
	}
}
