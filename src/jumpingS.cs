/*
 * Holds empty Start and Update callbacks.
 */
using System;
using UnityEngine;
[Serializable]
public class jumpingS : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
