/*
 * Any collider entering the trigger sets Player.spawn to zero.
 */
using UnityEngine;

[System.Serializable]
public class to_dung : MonoBehaviour
{
	public virtual void OnTriggerEnter ()
	{
		
		Player.spawn = 0;
	}
	
}
