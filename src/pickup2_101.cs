/*
 * ApplyPicking lowers health from 1. The next Update at or below zero plays the clip, sets
 * Player.goodie2 and destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class pickup2_101 : MonoBehaviour {

	public int health = 1;
	public AudioClip clip;
	
	public virtual void Update () {
		if (health <= 0) Death ();
	} 

	public virtual void ApplyPicking ( int damage   ) {
		health -= damage;
	}

	public virtual void Death () {
		AudioSource.PlayClipAtPoint(clip, new Vector3(-7.1f,0.88f,92.86f),0.7f);
		Player.goodie2 = true;
		Destroy (gameObject);
	}
	
}
