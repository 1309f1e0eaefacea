/*
 * A toggle lever. Each E press inside the trigger flips levered and plays either the down set or
 * the up set of animations. These animations run on Lever01 and the two ceiling102 objects, with
 * the ceiling audio each time.
 */
using UnityEngine;

[System.Serializable]
public class lever2 : MonoBehaviour {

	public AudioClip clip;
	private bool enter = false;
	private bool levered = false;
	
	public virtual void Update () {
		if (Input.GetKeyDown ("e") && enter && levered == false) {
			GetComponent<AudioSource>().PlayOneShot(clip, 0.4f);
			GameObject.Find("Lever01").animation.Play("lever2down");
			GameObject.Find("ceiling102_1").audio.Play();
			GameObject.Find("ceiling102_1").animation.Play("ceiling102_1down");
			GameObject.Find("ceiling102_2").animation.Play("ceiling102_2up");
			// Because the next branch is an else-if, flipping levered here does not also run it in
			// the same frame.
			levered = true;
		}
		else if (Input.GetKeyDown ("e") && enter && levered == true) {
			GetComponent<AudioSource>().PlayOneShot(clip, 0.4f);
			GameObject.Find("Lever01").animation.Play("lever2up");
			GameObject.Find("ceiling102_1").audio.Play();
			GameObject.Find("ceiling102_1").animation.Play("ceiling102_1up");
			GameObject.Find("ceiling102_2").animation.Play("ceiling102_2down");
			levered = false;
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
