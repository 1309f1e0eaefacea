/*
 * Holds the pause state as a boxed bool set false in Start. lockingcur reads it through
 * Convert.ToBoolean.
 */
using UnityEngine;

[System.Serializable]
public class pauseMenu101 : MonoBehaviour {

	public GUISkin customSkin;
	public int fontSize;
	public object IsPaused = null;
	public System.Boolean isSettings = false;
	public AudioClip click;
	
	public virtual void Start () {
		IsPaused = false;
	}
	
}
