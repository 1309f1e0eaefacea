/*
 * When a Player-tagged collider enters, sets openDoor.havekey to 1, plays the clip at a fixed
 * point and destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class takelockpick1 : MonoBehaviour
{
	public AudioClip clip;
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag=="Player"){
			openDoor.havekey=1;
			AudioSource.PlayClipAtPoint(clip,new Vector3(-3.2f,0.53f,24),0.2f);
            UnityEngine.Object.Destroy(gameObject);}
    }
}
