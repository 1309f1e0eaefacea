/*
 * The second end of the keyed passage. Once exit3.havekey3 is nonzero, E inside the trigger plays
 * clip2 and moves the Player to (-40, 40, -22).
 */
using UnityEngine;
using System.Collections;
public class exit3to3: MonoBehaviour {public AudioClip clip;
public AudioClip clip2;
public GUIText theGuiObject;
public float displayTime;
bool timerActive;
float timer;
bool enter;
public exit3to3() {
displayTime = 3;
}

public virtual void Update () {
// Without the key nothing happens here, unlike exit3, which gives a sound and message.
if(Input.GetKeyDown ("e") && enter && exit3.havekey3 != 0)
{
audio.PlayOneShot (clip2, 0.95f);
GameObject.Find ("Player").transform.localPosition = new Vector3 (-40, 40, -22);
}
}

public virtual IEnumerator Wait () {
timerActive = true;
timer = 0;
while(timer < displayTime){
timer += Time.deltaTime;
yield return null;
}
timerActive = false;
}

public virtual void OnTriggerEnter ( Collider other  ) {
if(other.gameObject.tag == "Player")
enter = true;
}

public virtual void OnTriggerExit ( Collider other  ) {
if (other.gameObject.tag == "Player") {
enter = false;
// theGuiObject is only ever disabled by this class, never enabled.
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
