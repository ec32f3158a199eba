using UnityEngine;
using UnityEngine.UI;

public class Splashscreen : MonoBehaviour {

	public Image imLogo;
	float timer;

	// Use this for initialization
	void Start () {
		imLogo.color = new Color(1,1,1,0);
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		// The logo fades in over 3 seconds, then scene 1 loads.
		if (timer < 3) {
			imLogo.color = new Color(1,1,1,timer/3);
				
		}
		if (timer > 3)
			Application.LoadLevel (1);
	}
}
