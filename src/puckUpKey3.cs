/*
 * When health reaches zero or below, Death sets exit4.havekey4 to 1, which unlocks exit4 and ext5.
 * It then plays the clip and destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class puckUpKey3 : MonoBehaviour {

	public int health = 1;
	public AudioClip clip;
	
	public virtual void Update () {
		if (health <= 0) Death ();
	} 

	public virtual void ApplyPicking ( int damage   ) {
		health -= damage;
	}

	public virtual void Death () {
		exit4.havekey4 = 1;
		AudioSource.PlayClipAtPoint(clip, new Vector3(-1.1f,25.8f,15.6f),0.7f);
		Destroy (gameObject);
	}
	
}
