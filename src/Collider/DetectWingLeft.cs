using UnityEngine;

/// <summary>
/// Latches true on the first ground collision. Nothing here resets it.
/// </summary>
public class DetectWingLeft : MonoBehaviour {

	public bool cresh;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag.Equals("ground"))
		{
			cresh = true;
		}
	}
}
