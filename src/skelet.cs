/*
 * Declares a component with no behaviour beyond an empty Main.
 */
using System;

using UnityEngine;

[Serializable]
public class skelet : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
