/*
 * OnTriggerEnter and OnTriggerExit set enter for the Player-tagged collider. While enter is true,
 * Update adds 50 to Player.glory and loads the credits level.
 */
using UnityEngine;

[System.Serializable]
public class toCRedits : MonoBehaviour
{
	internal float timer ;
	internal bool enter ;
	public virtual void Update ()
	{
		if (enter)
		{
			Player.glory += 50;
			Application.LoadLevel("credits");
		}
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
			enter = true;
	}
	
	public virtual void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "Player")
			enter = false;
	}
	
}
