/*
 * Releasing Space sets AudioFile as the clip and stops the source's playback.
 */
using System;
using UnityEngine;

[Serializable]
public class Jump01stop : MonoBehaviour
{
    public AudioClip AudioFile;

    public virtual void Update()
    {
        if (Input.GetKeyUp(KeyCode.Space))
        {
            audio.clip = AudioFile;
            audio.Stop();
        }
    }
}
