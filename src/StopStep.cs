/*
 * Each frame, if W is released or Left Shift is held, sets AudioFile as the clip of this object's
 * AudioSource and stops playback.
 */
using System;
using UnityEngine;
[Serializable]
public class StopStep : MonoBehaviour
{
    public UnityEngine.AudioClip AudioFile;

    public virtual void Update()
    {
        if (Input.GetKeyUp(KeyCode.W) || Input.GetKey(KeyCode.LeftShift))
        {
            ((AudioSource)GetComponent(typeof(AudioSource))).clip = AudioFile;
            ((AudioSource)GetComponent(typeof(AudioSource))).Stop();
        }
    }
}
