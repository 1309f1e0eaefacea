/*
 * While e is held, each frame casts a ray up to 100 units forward. A hit on a Player-tagged object
 * parents it to this transform, one unit behind it since forward is unit length. Releasing e
 * unparents the held object and clears the reference.
 */
using System;
using UnityEngine;

[Serializable]
public class pickedUp : MonoBehaviour
{
    public RaycastHit hit;
    public GameObject pickedUpObject;
    void Start()
    {
        
    }

    void Update()
    {
        if (Input.GetKey("e"))
        {
            if(Physics.Raycast(transform.position, transform.forward, out hit, 100))
            {
                // Any other tag leaves the previously held object attached.
                if(hit.collider.gameObject.tag == "Player")
                {
                    pickedUpObject = hit.collider.gameObject;
                    hit.collider.gameObject.transform.parent = transform;
                    hit.collider.gameObject.transform.position = transform.position - transform.forward;
                }
            } 
        }
        else if (pickedUpObject != null)
        {
            pickedUpObject.transform.parent = null;
            pickedUpObject = null;
        }
    }
}
