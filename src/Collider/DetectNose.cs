/*
 * Sets cresh once an object tagged ground enters this trigger.
 */
using UnityEngine;

public class DetectNose : MonoBehaviour {

	public bool cresh;
	
	private void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag.Equals("ground"))
		{
			cresh = true;
		}
	}
}
