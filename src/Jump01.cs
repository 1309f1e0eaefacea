using System;
using UnityEngine;

[Serializable]
public class Jump01 : MonoBehaviour
{
    public AudioClip sound;

    // Update is called once per frame

    public virtual void Update()
    {
        // A one-shot leaves the source's assigned clip untouched, and repeated presses overlap.
        if (Input.GetKeyDown(KeyCode.Space))
            audio.PlayOneShot(sound);
    }
}
