/*
 * Keeps the cursor locked, except while Tab is held or while the pauseMenu101 on the same object
 * reports IsPaused true.
 */
using UnityEngine;

[System.Serializable]
public class lockingcur : MonoBehaviour {

	public virtual void Start () {
		Screen.lockCursor = true;
	}
	
	public virtual void Update () {
		if(Input.GetKey(KeyCode.Tab) || System.Convert.ToBoolean(((pauseMenu101)(GetComponent(typeof(pauseMenu101)))).IsPaused)) Screen.lockCursor = false;
		else Screen.lockCursor = true;
	}
	
}
