/*
 * Marks a locked door. While a Player-tagged collider is inside the trigger, OnGUI shows an
 * interact prompt. Pressing E plays clip at 0.5 volume and shows theGuiObject.
 */
using System;
using UnityEngine;
[Serializable]
public class locked : MonoBehaviour
{
    public UnityEngine.GUIText theGuiObject;
    public UnityEngine.AudioClip clip;
    private bool enter;

    public virtual void Update()
    {
        if (Input.GetKeyDown("e") && enter)
        {
            GetComponent<AudioSource>().PlayOneShot(clip, 0.5f);
            theGuiObject.enabled = true;
        }
    }

    public virtual void OnGUI()
    {
        if (enter)
            GUI.Label(
                new Rect(Screen.width / 2 - 75, Screen.height - 100, 150f, 30f),
                "Press 'E' to interact"
            );
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            enter = true;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            enter = false;
            // Hides the message when the player leaves, because pressing E only ever shows it.
            theGuiObject.enabled = false;
        }
    }
}
