/*
 * Works like exit4 and shares its key flag, exit4.havekey4. With the key, E moves the player to a
 * fixed position that differs from exit4's only in z. Without the key, E plays a refusal clip and
 * shows a GUI text, which is hidden again on leaving the trigger.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ext5 : MonoBehaviour {

	public AudioClip clip;
	public AudioClip clip2;
	public GUIText theGuiObject;
	public float displayTime = 3.0f;
	private bool timerActive = false;
	private float timer = 0.0f;
	private bool enter = false;
	
	public virtual void Update () {
		// This branch and the next one split on the same flag, so each press runs only one of
		// them.
		if (Input.GetKeyDown ("e") && enter && exit4.havekey4 != 0) {
			GetComponent<AudioSource>().PlayOneShot(clip2, 0.95f);
			GameObject.Find("Player").transform.localPosition = new Vector3(26.3f,2.35f,27.3f);
		}
		if (Input.GetKeyDown ("e") && enter && exit4.havekey4 == 0) {
			GetComponent<AudioSource>().PlayOneShot(clip, 0.59f);
			theGuiObject.enabled = true;
		}
	}
	
	/// <summary>
	/// Adds frame time to timer until displayTime, keeping timerActive true meanwhile.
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
			theGuiObject.enabled = false;
		}
	}
	
		public virtual void OnGUI () {
		if (enter) GUI.Label(new Rect(Screen.width/2 - 75, Screen.height -100,150,30), "Press 'E' to interact");
	}
	
}
