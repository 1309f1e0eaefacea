using System;
using UnityEngine;

[Serializable]
public class roar : MonoBehaviour
{
    void Roar()
    {
        AudioClip clip = null;
        audio.clip = clip;
        audio.Play();
    }
}
