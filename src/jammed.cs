/*
 * Pressing E inside the trigger shows a GUI text, and leaving the trigger hides it again. The
 * prompt shows only while the player is inside.
 */
using UnityEngine;

[System.Serializable]
public class jammed : MonoBehaviour {

	public GUIText theGuiObject;
	public AudioClip clip;
	private bool enter = false;
	
	public virtual void Update () {
		if (Input.GetKeyDown ("e") && enter)
			theGuiObject.enabled = true;
	}
	
	public virtual void OnGUI () {
		if (enter) GUI.Label(new Rect(Screen.width/2 - 75, Screen.height -100,150,30), "Press 'E' to interact");
	}
	
	public virtual void OnTriggerEnter ( Collider other   ) {
		if(other.gameObject.tag == "Player") enter = true;
	}

	public virtual void OnTriggerExit ( Collider other   ) {
		if(other.gameObject.tag == "Player") {
			enter = false;
			theGuiObject.enabled = false;
		}
	}

}
