/*
 * Pressing E inside the trigger sets Player.spawn to 0 and adds 50 to Player.glory. It also hides
 * the crosshair texture, turns off the Player's healthBar and hides this GUI text.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class nullSpawn : MonoBehaviour {

	public GUIText theGuiObject;
	public float displayTime = 3.0f;
	private bool timerActive = false;
	private float timer = 0.0f;
	private bool enter = false;
	
	public virtual void Update () {
		// No guard limits this to one press: three presses while inside add 150 glory.
		if (Input.GetKeyDown ("e") && enter) {
			Player.spawn = 0;
			Player.glory += 50;
			GameObject.Find ("crosshair").guiTexture.enabled = false;
			((Player)GameObject.Find("Player").GetComponent(typeof(Player))).healthBar = false;
			theGuiObject.enabled = false;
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
