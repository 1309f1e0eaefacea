/*
 * Picks up the torch: when a Player-tagged collider enters, the Torch object is moved to the hand
 * offset, Player.item is set, the message is hidden and this pickup is destroyed.
 */
using System;
using UnityEngine;
[Serializable]
public class gettorch : MonoBehaviour
{
    public UnityEngine.GUIText theGuiObject;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            UnityEngine.GameObject torch
                = GameObject.Find("Torch");
            torch.transform.localPosition
                = new UnityEngine.Vector3(0f, 0f, 0f);
            torch.transform.localPosition
                = new UnityEngine.Vector3(-0.5918391f, -0.5420618f, 0.7925932f);
            // Recording the pickup lets Player.Start place the torch the same way in later scenes.
            Player.item = 1;
            theGuiObject.enabled = false;
            // Destroying the pickup makes the trigger fire only once.
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
