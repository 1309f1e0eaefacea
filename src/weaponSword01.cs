/*
 * Maps input to animation crossfades. Fire1 attacks only when Player.weapon is 1. Pressing Fire2
 * blocks, and releasing it plays blockOff.
 */
using UnityEngine;

[System.Serializable]
public class weaponSword01 : MonoBehaviour
{
	public virtual void Update ()
	{
		if (Input.GetButtonDown("Fire1") && Player.weapon == 1)
		{
			animation.CrossFade ("new-attack") ; 
		}
		if (Input.GetButtonDown ("Fire2"))
		{
			animation.CrossFade ("blockOn");
		}
		if (Input.GetButtonUp ("Fire2"))
		{
			animation.CrossFade ("blockOff");
		}
	}
	
}
