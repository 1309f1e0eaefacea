/*
 * Draws one button with customSkin, then resets GUI.skin to null so the second button uses the
 * default skin.
 */
using UnityEngine;

[System.Serializable]
public class readSkin : MonoBehaviour {

	public GUISkin customSkin;
	
	public virtual void OnGUI () {
		GUI.skin = customSkin;
		GUILayout.Button("I am a re-Skinned Button");
		GUI.skin = null;
		GUILayout.Button("This Button uses the default UnityGUI Skin");
	}
	
}
