using System;
using UnityEngine;

[Serializable]
public class openDoor : MonoBehaviour
{
    /// <summary>
    /// Nonzero means the lockpick is held; pickUplockpick and takelockpick1 set it to 1.
    /// </summary>
    [NonSerialized]
    public static int havekey;
}
