/*
 * Acts as an unconditional exit. While a Player-tagged collider is inside the trigger, OnGUI shows
 * an interact prompt. Pressing E plays clip2 at 0.95 volume and moves the Player object to (21.9,
 * 2.38, -8.9). The target differs from exit1's only in z, and no key check is made.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class exit1_2 : MonoBehaviour
{
    public UnityEngine.AudioClip clip;
    public UnityEngine.AudioClip clip2;
    public UnityEngine.GUIText theGuiObject;

    public virtual void Update()
    {
        if (Input.GetKeyDown("e") && enter)
        {
            GetComponent<AudioSource>().PlayOneShot(clip2, 0.95f);
            GameObject.Find("Player").transform.localPosition
                = new UnityEngine.Vector3(21.9f, 2.38f, -8.9f);
        }
    }

    public float displayTime;
    private bool timerActive;
    private float timer;

    /// <summary>
    /// Counts frame time up to displayTime, which is 3 seconds by default, with timerActive raised
    /// for the duration.
    /// </summary>
    public virtual IEnumerator Wait()
    {
        this.timerActive = true;
        this.timer = 0f;
        while (this.timer < this.displayTime)
        {
            this.timer += UnityEngine.Time.deltaTime;
            yield return null;
        }
        this.timerActive = false;
    }

    public exit1_2() => displayTime = 3f;
    private bool enter;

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
            // Clearing enter stops both the prompt and the E handling once the player leaves.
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
