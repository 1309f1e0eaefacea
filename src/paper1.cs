/*
 * Lets the player read a note in the world. The trigger callbacks set the enter flag, and OnGUI
 * uses it to show a prompt. Pressing E plays a sound and shows the note's texture and text.
 * Leaving the trigger hides both.
 */
using System;
using System.Collections;

using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class paper1 : MonoBehaviour
{
    private bool enter;

    public GUITexture theGuiObject;

    public GUIText theGuiText;

    public float displayTime = 3f;

    /// <summary>
    /// Stays true after the first read, which keeps the glory award to one per note.
    /// </summary>
    public bool readed;

    private bool timerActive;

    private float timer;

    public AudioClip clip;

    public virtual void OnGUI()
    {
        if (enter)
        {
            // The label is 150 pixels wide, centred horizontally and placed 100 pixels above the
            // bottom edge. For example, on a 1920-wide screen x = 960 - 75 = 885.
            GUI.Label(new Rect(Screen.width / 2 - 75, Screen.height - 100, 150, 30), "Press 'E' to interact");
            // Only the first read awards 15 glory and sets readed; later presses show the note
            // again without any reward. A press is handled on the frame's repaint alone.
            if (Input.GetKeyDown(KeyCode.E) && !readed && Event.current.type == EventType.Repaint)
            {
                audio.PlayOneShot(clip, 0.5f);
                theGuiObject.enabled = true;
                theGuiText.enabled = true;
                Player.glory = Player.glory + 15;
                readed = true;
            }
            else if (Input.GetKeyDown(KeyCode.E) && readed && Event.current.type == EventType.Repaint)
            {
                audio.PlayOneShot(clip, 0.5f);
                theGuiObject.enabled = true;
                theGuiText.enabled = true;
            }
        }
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
        // Only the player's exit clears the flag and hides both elements, so other colliders
        // leaving have no effect.
        if (other.gameObject.tag == "Player")
        {
            enter = false;
            theGuiObject.enabled = false;
            theGuiText.enabled = false;
        }
    }

    public virtual IEnumerator Wait()
    {
        timerActive = true;
        timer = 0;
        while (timer < displayTime)
        {
            timer += Time.deltaTime;
            yield return null;
        }
        timerActive = false;
    }

    public virtual void Update()
    {
        // Releasing E hides the texture but not the text. The text stays until the player leaves
        // the trigger.
        if (Input.GetKeyUp(KeyCode.E))
        {
            theGuiObject.enabled = false;
        }
    }

    public virtual void Main()
    {
    }
}
