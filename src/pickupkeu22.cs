/*
 * A key pickup. Once ApplyPicking takes health to zero or below, Death sets exit1.havekey2 to 1.
 * Start then removes the key whenever that flag is already 1, so a collected key does not appear
 * again.
 */
using UnityEngine;

[System.Serializable]
public class pickupkeu22 : MonoBehaviour {

	public int health = 1;
	public AudioClip clip;
	
	public virtual void Start () {
		if (exit1.havekey2 == 1)Destroy(gameObject);
	}
	
	public virtual void Update () {
		if (health <= 0) Death ();
	} 

	public virtual void ApplyPicking ( int damage   ) {
		health -= damage;
	}

	public virtual void Death () {
		exit1.havekey2 = 1;
		AudioSource.PlayClipAtPoint(clip, new Vector3(-12.4f,2.26f,-19.27f),0.6f);
		Destroy (gameObject);
	}
	
}
