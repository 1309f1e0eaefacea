/*
 * On the Interact button, casts a ray forward from this object and sends ApplyPicking with damage
 * to whatever it hits, if near enough; swordHit plays the attached audio.
 */
using System;
using UnityEngine;

[Serializable]
public class MeleeSystem : MonoBehaviour
{
    public int damage = 25;

    public float distance;

    public float max_distance = 3f;

    public Transform melee;

    // Update is called once per frame

    public virtual void Update()
    {
        if (Input.GetButtonDown("Interact"))
        {
            var hit = default(RaycastHit);
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit))
            {
                distance = hit.distance;
                // The cutoff is max_distance minus 1.3, so 1.7 with the default 3.
                if (!(distance >= max_distance - 1.3f))
                    hit.transform.SendMessage("ApplyPicking", damage, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    public virtual void swordHit()
    {
        audio.Play();
    }
}
