/*
 * Holds health for skeleton5. ApplyDamage plays a sound and subtracts the hit. Update calls Death
 * when health is at or below zero, and Death clears Cube Enemy5's aggro.
 */
using UnityEngine;

[System.Serializable]
public class skeleton5AI : MonoBehaviour
{
	public int health = 100;
	public virtual void Update ()
	{
		if (health <= 0)
			Death ();
	}
	
	public virtual void ApplyDamage (int damage)
	{
		GameObject.Find("skeleton5").audio.Play();
		health -= damage;
	}
	
	public AnimationClip animDie;
	public AudioClip clip;
	/// <summary>
	/// Called once health is at or below zero: it turns this script off.
	/// </summary>
	public virtual void Death ()
	{
		// Disabling stops Update, so Death runs only once while the delayed Destroy is pending.
		enabled = false;
		((AI5Simple)(GameObject.Find("Cube Enemy5").GetComponent(typeof(AI5Simple)))).aggro = false;
		
		GameObject.Find("skeletonNormal5").animation.Play( animDie.name , PlayMode.StopAll);
		
		Destroy (gameObject, animDie.length);
		Destroy (GameObject.Find("dagger3"));
		Destroy (GameObject.Find("woodenshield3"));
		Destroy (GameObject.Find("vHelmet2") );
		
	}
}
