/*
 * A locked exit. With havekey3 nonzero, E inside the trigger plays clip2 and moves the Player to
 * (-56, 40, -22). With it zero, E plays clip quietly and enables a GUIText message, which leaving
 * the trigger hides.
 */
using System;
using UnityEngine;
using System.Collections;
public class exit3: MonoBehaviour {public AudioClip clip;
public AudioClip clip2;
/// <summary>
/// Static, so one key flag is shared by every exit3 and also read by exit3to3.
/// </summary>
[NonSerialized]
public static int havekey3 = 0;
public GUIText theGuiObject;
public float displayTime;
bool timerActive;
float timer;
bool enter;
public exit3() {
displayTime = 3;
}

public virtual void Update () {
if(Input.GetKeyDown ("e") && enter && havekey3 != 0)
{
audio.PlayOneShot (clip2, 0.95f);
GameObject.Find ("Player").transform.localPosition = new Vector3 (-56, 40, -22);
}
// Neither branch changes havekey3, so only one of the two runs per press.
if (Input.GetKeyDown ("e") && enter && havekey3 == 0) {
audio.PlayOneShot (clip, 0.3f);
theGuiObject.enabled = true;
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
// Hides the locked message on leaving, so it shows only while the Player stays near.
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
