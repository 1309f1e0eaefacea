using UnityEngine;

[System.Serializable]
public class skeletonWarrior1AI : MonoBehaviour
{
	public int speed = 4 ;
	/// <summary>
	/// A VelocityChange of 0.3 is added each physics step while the velocity is below speed.
	/// </summary>
	public virtual void  FixedUpdate ()
	{
		var thrust = 0.3f;
		Transform target = GameObject.FindWithTag("Player").transform;
		transform.LookAt(target);
		if (rigidbody.velocity.magnitude < speed)
			this.rigidbody.AddRelativeForce (Vector3.forward * thrust, ForceMode.VelocityChange);
	
	}
}
