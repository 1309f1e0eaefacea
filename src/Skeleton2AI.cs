using System;
using UnityEngine;

[Serializable]
public class Skeleton2AI : MonoBehaviour
{
	public int health = 80;
	public AudioClip clip;
	public AnimationClip animDie;
	void Update()
    {
        if(health <= 0)
            Death();
    }
    /// <summary>
    /// Each hit plays the sound on skeleton2 before subtracting. Health starts at 80.
    /// </summary>
    void ApplyDamage(int  damage){
		GameObject.Find("skeleton2").audio.Play();
		health -= damage;
	}
	/// <summary>
	/// Runs once: it turns this script off, so these steps do not repeat until the delayed destroy.
	/// </summary>
	void  Death(){
		enabled = false;
		// Turn off aggro
		AI2Simple aiScript = (AI2Simple)GameObject.Find("Cube Enemy2").GetComponent(typeof(AI2Simple));
		aiScript.aggro = false;
		
		// Play death sound
		audio.PlayOneShot(clip);
		
		// Play death animation
		GameObject.Find("skeletonNormal2").animation.Play(animDie.name, PlayMode.StopAll);
		
		Destroy(gameObject, animDie.length); // Delay destroying gameObjects so player can't hit animation
		Destroy(GameObject.Find("dagger2"));
		Destroy(GameObject.Find("vHelmet"));
		// Clearing enemy2 stops crouching from changing the ranges on Cube Enemy2.
		Player.enemy2 = false;
	}
}
