/*
 * Pressing E inside this trigger sets the static Player.spawn to 7. The enter flag from the
 * trigger callbacks gates both the key press and the prompt.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class exit4to3 : MonoBehaviour {
	public float displayTime = 3.0f;
	private bool timerActive = false;
	private float timer = 0.0f;
	private bool enter = false;
	
	public virtual void Update () {
		if (Input.GetKeyDown ("e") && enter)  Player.spawn = 7;
	}
	
	/// <summary>
	/// Counts timer up by frame time to displayTime, keeping timerActive true until then.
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
		}
	}
	
	public virtual void OnGUI () {
		if (enter) GUI.Label(new Rect(Screen.width/2 - 75, Screen.height -100,150,30), "Press 'E' to interact");
	}
	
}
