/*
 * A door that never opens. E inside the trigger only enables the GUIText message, and leaving the
 * trigger hides both it and the prompt.
 */
using UnityEngine;
public class exit3_4: MonoBehaviour {float timer;
bool enter;
public GUIText theGuiObject;




public virtual void Update () {
if(Input.GetKeyDown ("e") && enter)
theGuiObject.enabled = true;
}

public virtual void OnTriggerEnter ( Collider other  ) {
if(other.gameObject.tag == "Player")
enter = true;
}

public virtual void OnTriggerExit ( Collider other  ) {
if (other.gameObject.tag == "Player") {
enter = false;
// Clearing the message here means pressing E again after re-entering is needed to show it.
theGuiObject.enabled = false;
}
}

public virtual void OnGUI () {
if (enter) {
GUI.Label (new Rect((Screen.width / 2) - 75, Screen.height - 100, 150, 30), "Press \'E\' to interact");
}
}

public virtual void Main () {
}


}
