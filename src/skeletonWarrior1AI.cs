using UnityEngine;

[System.Serializable]
public class skeletonWarrior1AI : MonoBehaviour
{
	public int speed = 4 ;
	/// <summary>
	/// A VelocityChange of 0.3 is added every physics step with nothing capping it, so speed keeps
	/// rising while the object faces the player.
	/// </summary>
	public virtual void  FixedUpdate ()
	{
		var thrust = 0.3f;
		Transform target = GameObject.FindWithTag("Player").transform;
		transform.LookAt(target);
		this.rigidbody.AddRelativeForce (Vector3.forward * thrust, ForceMode.VelocityChange);
	
	}
}
