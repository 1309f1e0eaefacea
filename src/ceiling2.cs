/*
 * stopCeiling stops the audio on the object named ceiling102_1, then plays clip once at full
 * volume from this object.
 */
using UnityEngine;

[System.Serializable]
public class ceiling2 : MonoBehaviour {

	public AudioClip clip;
void stopCeiling (){

GameObject.Find("ceiling102_1").audio.Stop ();

audio.PlayOneShot(clip, 1);
	
    
    }
    

}
