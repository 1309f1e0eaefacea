/*
 * Fire1 while Player.weapon is 1 plays the attack animation and raycasts forward to send
 * ApplyDamage. Interact raycasts to send ApplyPicking, and Fire2 plays the block animation. Both
 * raycasts share max_distance and store the last hit distance.
 */
using System;
using UnityEngine;

[Serializable]
public class MeleeSystem1 : MonoBehaviour
{
    public int damage = 25;

    public float distance;

    public float max_distance = 3f;

    public Transform sword;

    // Update is called once per frame

    public virtual void Update()
    {
        if (Input.GetButtonDown("Fire1") && Player.weapon == 1)
        {
            sword.animation.CrossFade("new-attack");
            var hit = default(RaycastHit);
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit))
            {
                distance = hit.distance;
                // Hits at or beyond max_distance are ignored; with the default 3, a hit at 2.5
                // receives 25 damage.
                if (!(distance >= max_distance))
                    hit.transform.SendMessage("ApplyDamage", damage, SendMessageOptions.DontRequireReceiver);
            }
        }
        if (Input.GetButtonDown("Interact"))
        {
            var hit = default(RaycastHit);
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit))
            {
                distance = hit.distance;
                if (!(distance >= max_distance))
                    hit.transform.SendMessage("ApplyPicking", damage, SendMessageOptions.DontRequireReceiver);
            }
        }
        if (Input.GetButtonDown("Fire2"))
            sword.animation.CrossFade("block");
    }

    public virtual void swordHit()
    {
        audio.Play();
    }
}
