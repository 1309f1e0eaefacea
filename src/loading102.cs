/*
 * Shows a Loading... label while the static loading_on is set, and clears the flag once
 * Application.isLoadingLevel is false.
 */
using UnityEngine;

[System.Serializable]
public class loading102 : MonoBehaviour {

	public static bool loading_on = false;
	public Texture2D Loading_Screen;
	
	public virtual void OnGUI () {
		if (loading_on) GUI.Label(new Rect(15, Screen.height - 40, 100, 20), "Loading...");
		if (Application.isLoadingLevel == false) loading_on = false;
	}
	
}
