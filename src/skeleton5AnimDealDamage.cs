/*
 * performSkeletonDamage subtracts from the static Player.playerHealth. On each call it looks up
 * skeleton5's health and Cube Enemy5's block flag by object name.
 */
using UnityEngine;

[System.Serializable]
public class skeleton5AnimDealDamage : MonoBehaviour
{
	public virtual void performSkeletonDamage ()
	{
		var skeleton5AIScript = ((skeleton5AI)(GameObject.Find("skeleton5").GetComponent(typeof(skeleton5AI))));
		var AI5SimpleScript = ((AI5Simple)(GameObject.Find("Cube Enemy5").GetComponent(typeof(AI5Simple))));
		
		// An unblocked hit costs 24 health and a blocked one costs 12. Once skeleton5's health is
		// zero or below, neither branch runs.
		if (skeleton5AIScript.health > 0 && (AI5SimpleScript.block == false) )
		{
			audio.Play ();
			GameObject.Find("Main Camera").audio.Play();
			Player.playerHealth -= 24;
		}
		
		if (skeleton5AIScript.health >0 && AI5SimpleScript.block == true)
		{
			GameObject.Find("Melee").audio.Play();
			audio.Play ();
			Player.playerHealth -= 12;
		}
	}
	
}
