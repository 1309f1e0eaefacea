/*
 * Holds empty Start and Update callbacks, so the component has no effect.
 */
using System;
using UnityEngine;
[Serializable]
public class exit : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
