using UnityEngine;

[System.Serializable]
public class skeleton4AI : MonoBehaviour
{
	public int health = 100;
	public virtual void Update ()
	{
		if (health <= 0)
			Death ();
	}
	
	/// <summary>
	/// Health is never clamped, so it can go below zero. Update treats any value at or below zero
	/// as death.
	/// </summary>
	public virtual void ApplyDamage (int damage)
	{
		GameObject.Find("skeleton4").audio.Play();
		health -= damage;
	}
	
	public AnimationClip animDie;
	public AudioClip clip;
	/// <summary>
	/// Runs once health is at or below zero: it turns this script off, so the die animation and the
	/// delayed Destroy start once.
	/// </summary>
	public virtual void Death ()
	{
		enabled = false;
		((AI4Simple)(GameObject.Find("Cube Enemy4").GetComponent(typeof(AI4Simple)))).aggro = false;
		
		GameObject.Find("skeletonNormal4").animation.Play( animDie.name , PlayMode.StopAll);
		
		Destroy (gameObject, animDie.length);
		Destroy (GameObject.Find("dagger2"));
		Destroy (GameObject.Find("woodenshield2"));
		Destroy (GameObject.Find("vHelmet") );
		
	}
}
