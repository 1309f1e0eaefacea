/*
 * Any collider entering the trigger, with no tag check, sets Player.spawn to 4. The next
 * Player.Start then places the player at (-22.5, 3.3, 20).
 */
using System;
using UnityEngine;
[Serializable]
public class exit2 : MonoBehaviour
{
    public virtual void OnTriggerEnter()
    {
        Player.spawn = 4;
    }
}
