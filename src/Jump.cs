using System;
using UnityEngine;

[Serializable]
public class Jump : MonoBehaviour
{
    public AudioClip sound;

    // Update is called once per frame

    public virtual void Update()
    {
        // PlayOneShot overlaps any sound already playing on this AudioSource.
        if (Input.GetKeyDown(KeyCode.Space))
            audio.PlayOneShot(sound);
    }
}
