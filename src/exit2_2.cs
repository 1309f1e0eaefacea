/*
 * Teleports the Player to local position (-24, 2, -13.5) with clip2 when E is pressed inside the
 * trigger, and shows an interact prompt while the Player stands inside.
 */
using UnityEngine;
using System.Collections;
public class exit2_2: MonoBehaviour {public AudioClip clip;
public AudioClip clip2;
public float displayTime;
bool timerActive;
float timer;
bool enter;
public exit2_2() {
displayTime = 3;
}

public virtual void Update () {
if(Input.GetKeyDown ("e") && enter)
{
audio.PlayOneShot (clip2, 0.95f);
GameObject.Find ("Player").transform.localPosition = new Vector3 (-24, 2, -13.5f);
}
}

public virtual IEnumerator Wait () {
timerActive = true;
timer = 0;
// Adds each frame's time, so at 60 frames per second about 180 frames pass before the 3-second
// default ends.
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
if(other.gameObject.tag == "Player")
enter = false;
}

public virtual void OnGUI () {
if (enter) {
GUI.Label (new Rect((Screen.width / 2) - 75, Screen.height - 100, 150, 30), "Press \'E\' to interact");
}
}

public virtual void Main () {
}


}
