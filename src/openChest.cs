/*
 * A chest that opens once per visit. Pressing E inside the trigger plays the open animation.
 * Leaving the trigger after opening plays the clip and the close animation again and resets
 * opened, so the chest can be reopened later.
 */
using UnityEngine;

[System.Serializable]
public class openChest : MonoBehaviour {

	public AudioClip clip2;
	private bool opened = false;
	private bool enter = false;
	
	public virtual void Update () {
		if (Input.GetKeyDown ("e") && enter && opened == false) {
			GetComponent<AudioSource>().PlayOneShot(clip2, 0.6f);
			animation.Play ("openChest");
			opened = true;
		}
	}
	
	public virtual void OnGUI () {
		if (enter) GUI.Label(new Rect(Screen.width/2 - 75, Screen.height -100,150,30), "Press 'E' to interact");
	}
	
	public virtual void OnTriggerEnter ( Collider other   ) {
		if(other.gameObject.tag == "Player") enter = true;
	}
	
	public virtual void OnTriggerExit ( Collider other   ) {
		if(opened == true && other.gameObject.tag == "Player") {
			GetComponent<AudioSource>().PlayOneShot(clip2, 0.6f);
			animation.Play ("closeChest");
			enter = false;
			opened = false;
		}
		// Clears enter whether or not the chest was opened.
		if(other.gameObject.tag == "Player") enter = false;
	}

}
