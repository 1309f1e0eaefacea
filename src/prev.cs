/*
 * Any collider entering the trigger sets Player.spawn to 2.
 */
using System;
using UnityEngine;

[Serializable]
public class prev : MonoBehaviour
{
    void OnTriggerEnter()
    {
        Player.spawn = 2;
    }
}
