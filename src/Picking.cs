/*
 * Declares picking settings only; it has no behaviour of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class Picking : MonoBehaviour
{
    public int damage = 25;

    public float distance;

    public float max_distance = 1.6f;

    public Transform sword;

    public AudioClip clip;
}
