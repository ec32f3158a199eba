/*
 * Acts as a checkpoint trigger: on contact with a Player-tagged collider it adds 250 to the shared
 * score and flags the parent Points to play its sound. It then hides the earlier siblings and
 * retextures the child at id+1, so siblings must be ordered by id.
 */
using UnityEngine;

public class SkriptPoint : MonoBehaviour {
	public int id;
	public bool isActive = true;

	public SkriptPoint()
	{

	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider collider){
		if (collider.gameObject.tag.Equals ("Player")) {
			AeroplaneController.point+=250;
			isActive = false;
			Transform titik = this.transform.parent;
			transform.GetComponentInParent<Points>().oneWayPlaySoundEfk = true;
			
			if(id>0)
			for(int i = 0; i < id; i++)
			{
				titik.GetChild(i).active = false;
			}
			this.transform.active =false;
			
			titik.GetChild(id+1).renderer.material.mainTexture = (Texture)Resources.Load("orange");
		}
	}


}
