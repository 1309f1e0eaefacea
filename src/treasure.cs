/*
 * A Player-tagged collider collects it: the clip plays at a fixed world point at 0.4 volume, then
 * the object is removed.
 */
using System;
using UnityEngine;

[Serializable]
public class treasure : MonoBehaviour
{
    public AudioClip clip;
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag=="Player")
        {
            AudioSource.PlayClipAtPoint(clip,new Vector3(-20.5f,2.98f,12.8f),0.4f);
            UnityEngine.Object.Destroy(gameObject);
        }
    }

}
