/*
 * On Space release, puts AudioFile on the attached AudioSource and stops whatever it was playing.
 */
using System;
using UnityEngine;

[Serializable]
public class JumpStop : MonoBehaviour
{
    public AudioClip AudioFile;

    // Update is called once per frame

    public virtual void Update()
    {
        if (Input.GetKeyUp(KeyCode.Space))
        {
            audio.clip = AudioFile;
            audio.Stop();
        }
    }
}
