using System;
using UnityEngine;

[Serializable]
public class takelockpick : MonoBehaviour
{
    void OnTriggerStay(Collider other)
    {
        // Destroys when e goes down while the player stands in the trigger.
        if(other.gameObject.tag=="Player" && Input.GetKeyDown("e"))
            UnityEngine.Object.Destroy(gameObject);
    }
}
