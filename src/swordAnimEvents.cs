/*
 * Handles the sword's attack and block calls. performSwordAttack plays a sound, clears the
 * enemies' block flags and sends damage to whatever a forward raycast from melee hits within
 * max_distance. performSwordBlockOn and performSwordBlockOff set or clear the same flags. The
 * first two enemies are changed only while Player.enemy1 or Player.enemy2 is true, and all five
 * are found by name on each call. The skeleton damage scripts read these block flags to choose a
 * 12 or 24 hit.
 */
using UnityEngine;


[System.Serializable]
public class swordAnimEvents : MonoBehaviour
{
	public int damage = 25;
	public Transform melee;
	public float distance;
	/// <summary>
	/// The limit is in world units: a hit at 2.5 deals damage, while one at 3 or farther does not.
	/// </summary>
	public float max_distance = 3f;
	public virtual void performSwordAttack ()
	{
		audio.Play();
		
		if(Player.enemy1 == true)
			((AISimple)(GameObject.Find("Cube Enemy").GetComponent(typeof(AISimple)))).block = false;
		
		if(Player.enemy2 == true)
			((AI2Simple)(GameObject.Find("Cube Enemy2").GetComponent(typeof(AI2Simple)))).block = false;
		
		((AI3Simple)(GameObject.Find("Cube Enemy3").GetComponent(typeof(AI3Simple)))).block = false;
		((AI4Simple)(GameObject.Find("Cube Enemy4").GetComponent(typeof(AI4Simple)))).block = false;
		((AI5Simple)(GameObject.Find("Cube Enemy5").GetComponent(typeof(AI5Simple)))).block = false;
						
						RaycastHit hit;
						
						if(Physics.Raycast(melee.transform.position,melee.transform.TransformDirection(Vector3.forward),out hit))
						{
							distance = hit.distance;
							if(distance < max_distance)
							{
								// DontRequireReceiver lets the ray strike objects that have no
								// ApplyDamage without raising an error.
								hit.transform.SendMessage("ApplyDamage",damage,SendMessageOptions.DontRequireReceiver);
							}
						}
	}
	
	public virtual void performSwordBlockOn ()
	{
		if(Player.enemy1 == true)
			((AISimple)(GameObject.Find("Cube Enemy").GetComponent(typeof(AISimple)))).block = true;
		
		if(Player.enemy2 == true)
			((AI2Simple)(GameObject.Find("Cube Enemy2").GetComponent(typeof(AI2Simple)))).block = true;
		
		((AI3Simple)(GameObject.Find("Cube Enemy3").GetComponent(typeof(AI3Simple)))).block = true;
		((AI4Simple)(GameObject.Find("Cube Enemy4").GetComponent(typeof(AI4Simple)))).block = true;
		((AI5Simple)(GameObject.Find("Cube Enemy5").GetComponent(typeof(AI5Simple)))).block = true;
	}
	
	public virtual void performSwordBlockOff ()
	{
		if(Player.enemy1 == true)
			((AISimple)(GameObject.Find("Cube Enemy").GetComponent(typeof(AISimple)))).block = false;
		
		if(Player.enemy2 == true)
			((AI2Simple)(GameObject.Find("Cube Enemy2").GetComponent(typeof(AI2Simple)))).block = false;
		
		((AI3Simple)(GameObject.Find("Cube Enemy3").GetComponent(typeof(AI3Simple)))).block = false;
		((AI4Simple)(GameObject.Find("Cube Enemy4").GetComponent(typeof(AI4Simple)))).block = false;
		((AI5Simple)(GameObject.Find("Cube Enemy5").GetComponent(typeof(AI5Simple)))).block = false;
	}
	
}
