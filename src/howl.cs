using System;
using UnityEngine;
[Serializable]
public class howl : MonoBehaviour
{
    /// <summary>
    /// Every frame, sets the gethit animation state to loop at 1.05 speed. The object needs an
    /// Animation with a clip named gethit.
    /// </summary>
    public virtual void Update()
    {
        ((Animation)GetComponent(typeof(Animation)))["gethit"].wrapMode
            = WrapMode.Loop;
        ((Animation)GetComponent(typeof(Animation)))["gethit"].speed
            = 1.05f;
    }
}
