/*
 * Drives an enemy by its distance to Target, checked once per frame in Update. Update turns the
 * enemy toward Target through lookAt, marks it as running, and attacks through damageTarget, which
 * plays animations on the object found by name. The shouldMove flag persists across frames, so
 * running continues until an attack or a Player-tagged trigger contact clears it. Colours on the
 * renderer mark the band the distance falls in.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class AI3Simple : MonoBehaviour
{
	public object Distance;
	
	public Transform Target;
	
	public Transform Enem;
	
	public float lookAtDistance;
	
	public float attackRange;
	
	public float damageRange;
	
	public float moveSpeed;
	
	public float Damping;
	
	public bool shouldMove;
	
	public bool aggro;
	
	public bool block;
	
	public AI3Simple()
	{
		lookAtDistance = 20f;
		attackRange = 10f;
		damageRange = 2f;
		moveSpeed = 4f;
		Damping = 6f;
		aggro = true;
	}

	public virtual void Update()
	{
		// Target must be assigned. The float result is boxed into Distance, so each check below is
		// evaluated by the Boo runtime.
		Distance = Vector3.Distance(Target.position, base.transform.position);
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", Distance, lookAtDistance)) && aggro)
		{
			lookAt();
		}
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Distance, lookAtDistance)))
		{
			base.renderer.material.color = Color.green;
		}
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", Distance, attackRange)) && aggro)
		{
			base.renderer.material.color = Color.red;
			shouldMove = true;
		}
		// This check ignores aggro. At 1.5 units, damageTarget clears shouldMove, so the run step
		// below is skipped in the same frame.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", Distance, damageRange)))
		{
			damageTarget();
		}
		if (shouldMove)
		{
			GameObject.Find("skeletonNormal3").animation.Play("run");
			base.transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);
		}
	}

	public virtual void lookAt()
	{
		base.renderer.material.color = Color.yellow;
		Quaternion lookRotation = Quaternion.LookRotation(Target.position - base.transform.position);
		// With Damping 6 at 60 fps the blend factor is about 0.1, so each frame closes roughly a
		// tenth of the remaining angle.
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, lookRotation, Time.deltaTime * Damping);
	}

	public virtual void damageTarget()
	{
		base.transform.Translate(new Vector3(0f, 0f, 0f));
		GameObject.Find("skeletonNormal3").animation.CrossFade("attack");
		shouldMove = false;
	}

	public virtual void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.gameObject.tag == "Player")
		{
			shouldMove = false;
		}
	}

	public virtual void Main()
	{
	}
}
