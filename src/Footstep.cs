/*
 * Pressing W assigns AudioFile and starts it looping, restarting it from the beginning on each
 * press.
 */
using System;
using UnityEngine;

[Serializable]
public class Footstep : MonoBehaviour
{
    public AudioClip AudioFile;

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.W))
        {
            audio.clip = AudioFile;
            audio.loop = true;
            audio.Play();
        }
    }
}
