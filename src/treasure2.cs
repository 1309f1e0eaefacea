using System;
using UnityEngine;

[Serializable]
public class treasure2 : MonoBehaviour
{
    public AudioClip clip;
    void OnTriggerEnter(Collider other)
    {
        // Collected on touch by anything tagged Player, with the clip at 0.4 volume
        // played from the treasure's spot, so it outlives the object.
        if(other.gameObject.tag=="Player")
        {
            AudioSource.PlayClipAtPoint(clip,transform.position,0.4f);
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
