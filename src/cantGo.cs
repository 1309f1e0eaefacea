/*
 * Shows theGuiObject while the Player-tagged collider is inside this trigger. OnGUI re-enables it
 * on every GUI pass while enter holds, and leaving the trigger hides it.
 */
using UnityEngine;

[System.Serializable]
public class cantGo : MonoBehaviour {
public GUIText theGuiObject;
 bool enter;
 
 void OnGUI () {
         
                    if (enter == true)
                        theGuiObject.enabled = true;
 }
 
 void OnTriggerEnter (Collider other){
 if (other.gameObject.tag == "Player"){
 enter = true;
 }
}

void OnTriggerExit (Collider other) {

if (other.gameObject.tag == "Player"){
enter = false;
theGuiObject.enabled = false;
}


}
}
