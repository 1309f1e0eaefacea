using System;
using UnityEngine;

[Serializable]
public class takelockpick : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        // Destroys only if e goes down on the same frame the player enters the trigger.
        if(other.gameObject.tag=="Player" && Input.GetKeyDown("e"))
            UnityEngine.Object.Destroy(gameObject);
    }
}
