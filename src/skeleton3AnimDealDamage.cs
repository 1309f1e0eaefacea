/*
 * performSkeletonDamage subtracts from the static Player.playerHealth. On each call it looks up
 * skeleton3's health and Cube Enemy3's block flag by object name.
 */
using UnityEngine;

[System.Serializable]
public class skeleton3AnimDealDamage : MonoBehaviour
{
	public virtual void performSkeletonDamage ()
	{
		var skeleton3AIScript = ((skeleton3AI)(GameObject.Find("skeleton3").GetComponent(typeof(skeleton3AI))));
		var AI3SimpleScript = ((AI3Simple)(GameObject.Find("Cube Enemy3").GetComponent(typeof(AI3Simple))));
		
		// An unblocked hit costs 24 health and a blocked one costs 12. Once skeleton3's health is
		// zero or below, neither branch runs.
		if (skeleton3AIScript.health > 0 && (AI3SimpleScript.block == false) )
		{
			audio.Play ();
			GameObject.Find("Main Camera").audio.Play();
			Player.playerHealth -= 24;
		}
		
		if (skeleton3AIScript.health >0 && AI3SimpleScript.block == true)
		{
			GameObject.Find("Melee").audio.Play();
			audio.Play ();
			Player.playerHealth -= 12;
		}
	}
	
}
