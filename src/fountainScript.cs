/*
 * A single-use heal. Pressing E inside the trigger sets Player.playerHealth to 100, plays a clip
 * and sets healed, which blocks later uses.
 */
using UnityEngine;

[System.Serializable]
public class fountainScript : MonoBehaviour {

	public AudioClip clip;
	private bool enter = false;
	public bool healed = false;
	
	public virtual void Update () {
		// At full health, nothing happens and healed stays false, so the fountain stays usable.
		// For example, health 40 becomes 100 and any later press does nothing.
		if (Input.GetKeyDown ("e") && enter && healed == false && Player.playerHealth != 100) {
			GetComponent<AudioSource>().PlayOneShot(clip, 0.45f);
			Player.playerHealth = 100;
			healed = true;
		}
	}
	
	public virtual void OnGUI () {
		if (enter) GUI.Label(new Rect(Screen.width/2 - 75, Screen.height -100,150,30), "Press 'E' to interact");
	}
	
	public virtual void OnTriggerEnter ( Collider other   ) {
		if(other.gameObject.tag == "Player") enter = true;
	}

	public virtual void OnTriggerExit ( Collider other   ) {
		if(other.gameObject.tag == "Player") enter = false;
	}

}
