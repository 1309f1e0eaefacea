using System;
using UnityEngine;

[Serializable]
public class prev2 : MonoBehaviour
{
    /// <summary>
    /// Any collider entering the trigger sets Player.spawn to 3.
    /// </summary>
    void OnTriggerEnter()
    {
        Player.spawn = 3;

    }

}
