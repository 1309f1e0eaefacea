/*
 * While the player is inside the trigger, OnGUI keeps enabling the GUI text on each call. Leaving
 * the trigger disables it.
 */
using UnityEngine;

[System.Serializable]
public class notorch : MonoBehaviour {

	public GUIText theGuiObject;
	private bool enter = false;
	
	public virtual void OnGUI () {
		if (enter) theGuiObject.enabled = true;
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
