/*
 * A single-use lever. Pressing E inside the trigger plays a clip and animations on the objects
 * named Lever01 and ceiling-dung, plus the ceiling's audio. levered then blocks repeats.
 */
using UnityEngine;

[System.Serializable]
public class lever1 : MonoBehaviour {

	public AudioClip clip;
	private bool enter = false;
	private bool levered = false;
	public GameObject main_camera;
	public GameObject cinematic_camera;
	
	public virtual void Update () {
		if (Input.GetKeyDown ("e") && enter && levered == false) {
			GetComponent<AudioSource>().PlayOneShot(clip, 0.45f);
			GameObject.Find("Lever01").animation.Play("lever1down");
			GameObject.Find("ceiling-dung").animation.Play("ceiling-up");
			GameObject.Find("ceiling-dung").audio.Play();
			levered = true;
		}
	}
	
	public virtual void OnGUI () {
		if (enter) GUI.Label(new Rect(Screen.width/2 - 75, Screen.height -100,150,30), "Press 'E' to interact");
	}
	
	public virtual void OnTriggerEnter ( Collider other   ) {
		if(other.gameObject.tag == "Player") {
			enter = true;
		}
	}
	
	public virtual void OnTriggerExit ( Collider other   ) {
		if(other.gameObject.tag == "Player") enter = false;
	}
	
}
