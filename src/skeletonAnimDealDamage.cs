/*
 * performSkeletonDamage subtracts from the static Player.playerHealth. On each call it looks up
 * skeleton's health and Cube Enemy's block flag by object name.
 */
using UnityEngine;

[System.Serializable]
public class skeletonAnimDealDamage : MonoBehaviour
{
	public virtual void performSkeletonDamage ()
	{
		var skeletonAIScript = ((skeletonAI)(GameObject.Find("skeleton").GetComponent(typeof(skeletonAI))));
		var AISimpleScript = ((AISimple)(GameObject.Find("Cube Enemy").GetComponent(typeof(AISimple))));
		
		// An unblocked hit costs 24 health and a blocked one costs 12. Once skeleton's health is
		// zero or below, neither branch runs.
		if (skeletonAIScript.health > 0 && (AISimpleScript.block == false) )
		{
			audio.Play ();
			GameObject.Find("Main Camera").audio.Play();
			Player.playerHealth -= 24;
		}
		
		if (skeletonAIScript.health >0 && AISimpleScript.block == true)
		{
			GameObject.Find("Melee").audio.Play();
			audio.Play ();
			Player.playerHealth -= 12;
		}
	}
	
}
