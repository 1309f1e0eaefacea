/*
 * Loads the scene named level2 when any collider enters this trigger.
 */
using System;

using UnityEngine;

[Serializable]
public class next : MonoBehaviour
{
    public virtual void OnTriggerEnter()
    {
        Application.LoadLevel("level2");
    }

    public virtual void Main()
    {
    }
}
