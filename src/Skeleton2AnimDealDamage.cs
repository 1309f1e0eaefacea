/*
 * Deals the skeleton's hit to the player, but only while skeleton2's health is above zero: 24 from
 * Player.playerHealth normally, or 12 when the enemy's AI2Simple block flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class Skeleton2AnimDealDamage : MonoBehaviour
{
	public void performSkeletonDamage(){
		if(((Skeleton2AI)GameObject.Find("skeleton2").GetComponent(typeof(Skeleton2AI))).health > 0 && !((AI2Simple)GameObject.Find("Cube Enemy2").GetComponent(typeof(AI2Simple))).block)
        {
        	audio.Play();
			GameObject.Find("Main Camera").audio.Play();
			Player.playerHealth -= 24;
		}
		// With block set, the Melee object's sound plays as well as this object's, and the damage
		// is halved.
		if((((Skeleton2AI)GameObject.Find("skeleton2").GetComponent(typeof(Skeleton2AI))).health > 0) && (((AI2Simple)GameObject.Find("Cube Enemy2").GetComponent(typeof(AI2Simple))).block))
		{
			GameObject.Find("Melee").audio.Play();
			audio.Play();
			Player.playerHealth -= 12;
		}
	}
}
