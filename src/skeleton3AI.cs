/*
 * A killable enemy. Each ApplyDamage plays the skeleton3 audio and lowers health from 90, so three
 * hits of 30 reach zero. Death then clears the AI3Simple aggro on Cube Enemy3 and plays the death
 * clip. It destroys this object after the clip's length and removes dagger1 and woodenshield at
 * once.
 */
using UnityEngine;

[System.Serializable]
public class skeleton3AI : MonoBehaviour {

	public AnimationClip animDie;
	public int health = 90;
	public AudioClip clip;
	
	public virtual void Update () {
		// Death runs once health is at or below zero: it turns this script off.
		if (health <= 0) Death ();
	} 

	public virtual void ApplyDamage ( int damage   ) {
		GameObject.Find("skeleton3").audio.Play();
		health -= damage;
	}

	public virtual void Death () {
		enabled = false;
		((AI3Simple)GameObject.Find("Cube Enemy3").GetComponent(typeof(AI3Simple))).aggro = false;
		GameObject.Find("skeletonNormal3").animation.Play(animDie.name, PlayMode.StopAll);
		Destroy (gameObject,animDie.length);
		Destroy (GameObject.Find("dagger1"));
		Destroy (GameObject.Find("woodenshield"));
	}
	
}
