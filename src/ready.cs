/*
 * On load, starts the waitingforbattle animation and sets it to loop.
 */
using System;
using UnityEngine;

[Serializable]
public class ready : MonoBehaviour
{
    void Start()
    {
        animation.Play("waitingforbattle");
        animation["waitingforbattle"].wrapMode = WrapMode.Loop;

    }

}
