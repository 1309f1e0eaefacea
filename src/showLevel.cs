/*
 * Shows the loaded level's name in this object's GUIText at start.
 */
using UnityEngine;

[System.Serializable]
public class showLevel : MonoBehaviour {

	public virtual void Start () {
		guiText.text = Application.loadedLevelName;
	}
	
}
