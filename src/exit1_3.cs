/*
 * Adds an interact point with sound only. While a Player-tagged collider is inside the trigger, a
 * prompt is drawn, and E plays clip at 0.7 volume without moving the player or changing any state.
 */
using System;
using UnityEngine;
[Serializable]
public class exit1_3 : MonoBehaviour
{
    public UnityEngine.AudioClip clip;
    private bool enter;

    public virtual void Update()
    {
        if (Input.GetKeyDown("e") && enter)
            GetComponent<AudioSource>().PlayOneShot(clip, 0.7f);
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
}
