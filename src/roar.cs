/*
 * Roar loads the clip field into this object's AudioSource and plays it.
 */
using System;
using UnityEngine;

[Serializable]
public class roar : MonoBehaviour
{
    public AudioClip clip;

    void Roar()
    {
        audio.clip = clip;
        audio.Play();
    }
}
