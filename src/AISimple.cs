/*
 * Drives a simple chasing enemy each frame. It measures the distance to Target, turns toward it
 * and tints itself by range, and sets a move flag once within attack range. It plays run or attack
 * animations on the object named skeletonNormal. The flag is cleared by damageTarget or by
 * touching a Player-tagged trigger.
 */
using System;
using Runtime = Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class AISimple : MonoBehaviour
{
    public object Distance;

    public Transform Target;

    public Transform Enem;

    public float lookAtDistance = 20f;

    public float attackRange = 10f;

    public float damageRange = 2f;

    public float moveSpeed = 4f;

    public float Damping = 6f;

    public bool shouldMove;

    public bool aggro = true;

    public bool block;

    public virtual void Update()
    {
        // Distance is boxed as object, so each comparison below goes through the Boo runtime's
        // dynamic operator dispatch.
        Distance = Vector3.Distance(Target.position, transform.position);
        // At exactly lookAtDistance neither this branch nor the green one runs, so the previous
        // colour stays.
        if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", Distance, lookAtDistance)) && aggro)
            lookAt();
		if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Distance, lookAtDistance)))
			renderer.material.color = Color.green;
        if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", Distance, attackRange)) && aggro)
            {
			renderer.material.color = Color.red;
			// shouldMove stays true on later frames even after the target leaves attackRange,
			// until damageTarget or OnTriggerEnter clears it.
			shouldMove = true;
            }
        if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", Distance, damageRange)))
            {
            	damageTarget();
            }
        if (shouldMove)
            {
             GameObject.Find("skeletonNormal").animation.Play("run");
             transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);    
            }
    }

    public virtual void lookAt()
    {
        Quaternion rotation;
        renderer.material.color = Color.yellow;
        rotation = Quaternion.LookRotation(Target.position - transform.position);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * Damping);
    }

    public virtual void damageTarget()
    {
        transform.Translate(new Vector3(0, 0, 0));
        GameObject.Find("skeletonNormal").animation.CrossFade("attack");
        shouldMove = false;
    }

    public virtual void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.gameObject.tag == "Player")
            shouldMove = false;
    }
}
