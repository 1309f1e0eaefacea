/*
 * A locked exit. While the player is inside this object's trigger, pressing E moves the player to
 * a fixed position if the static havekey4 is nonzero. Otherwise it plays a refusal clip and shows
 * a GUI text. The trigger callbacks set and clear enter, which gates both the key check and the
 * prompt.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class exit4 : MonoBehaviour {

	/// <summary>
	/// Zero means no key. puckUpKey3 sets it to 1, and ext5 reads it too.
	/// </summary>
	public static int havekey4;
	public AudioClip clip;
	public AudioClip clip2;
	public GUIText theGuiObject;
	public float displayTime = 3.0f;
	private bool timerActive = false;
	private float timer = 0.0f;
	private bool enter = false;
	
	public virtual void Update () {
		// havekey4 is either zero or not, so at most one of these two branches runs per key press.
		if (Input.GetKeyDown ("e") && enter && havekey4 != 0) {
			GetComponent<AudioSource>().PlayOneShot(clip2, 0.95f);
			GameObject.Find("Player").transform.localPosition = new Vector3(26.3f,2.35f,30.3f);
		}
		if (Input.GetKeyDown ("e") && enter && havekey4 == 0) {
			GetComponent<AudioSource>().PlayOneShot(clip, 0.59f);
			theGuiObject.enabled = true;
		}
	}
	
	/// <summary>
	/// Adds frame time to timer each frame until it reaches displayTime, which defaults to 3
	/// seconds, and holds timerActive true meanwhile.
	/// </summary>
	public virtual IEnumerator Wait () {
		timerActive = true;
		timer = 0.0f;
		while(timer < displayTime)
		{
			timer+=Time.deltaTime;
			yield return null;
		}
		timerActive = false;
	}
	
	public virtual void OnTriggerEnter ( Collider other   ) {
		if(other.gameObject.tag == "Player") {
			enter = true;
		}
	}
	
	public virtual void OnTriggerExit ( Collider other   ) {
		if(other.gameObject.tag == "Player") {
			enter = false;
			// Hides the refusal text on leaving, so it does not stay on screen.
			theGuiObject.enabled = false;
		}
	}
	
	public virtual void OnGUI () {
		if (enter) GUI.Label(new Rect(Screen.width/2 - 75, Screen.height -100,150,30), "Press 'E' to interact");
	}
	
}
