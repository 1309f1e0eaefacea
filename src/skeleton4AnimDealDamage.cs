/*
 * performSkeletonDamage subtracts from the static Player.playerHealth. On each call it looks up
 * skeleton4's health and Cube Enemy4's block flag by object name.
 */
using UnityEngine;

[System.Serializable]
public class skeleton4AnimDealDamage : MonoBehaviour
{
	public virtual void performSkeletonDamage ()
	{
		var skeleton4AIScript = ((skeleton4AI)(GameObject.Find("skeleton4").GetComponent(typeof(skeleton4AI))));
		var AI4SimpleScript = ((AI4Simple)(GameObject.Find("Cube Enemy4").GetComponent(typeof(AI4Simple))));
		
		// An unblocked hit costs 24 health and a blocked one costs 12. Once skeleton4's health is
		// zero or below, neither branch runs.
		if (skeleton4AIScript.health > 0 && (AI4SimpleScript.block == false) )
		{
			audio.Play ();
			GameObject.Find("Main Camera").audio.Play();
			Player.playerHealth -= 24;
		}
		
		if (skeleton4AIScript.health >0 && AI4SimpleScript.block == true)
		{
			GameObject.Find("Melee").audio.Play();
			audio.Play ();
			Player.playerHealth -= 12;
		}
	}
	
}
