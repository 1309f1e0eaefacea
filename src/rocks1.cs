/*
 * Once exit3.havekey3 is nonzero, any collider entering this trigger plays rocks-vertical on Main
 * Camera, the _rocks audio and the fall particles. This repeats on each entry.
 */
using UnityEngine;

[System.Serializable]
public class rocks1 : MonoBehaviour {

	public virtual void OnTriggerEnter ( Collider other   ) {
		//and play some noise
		if(exit3.havekey3 != 0)
		{
			GameObject.Find("Main Camera").animation.Play("rocks-vertical");
			GameObject.Find("_rocks").audio.Play();
			((ParticleSystem)GameObject.Find("fall").GetComponent(typeof(ParticleSystem))).Play();
		}
	}

}
