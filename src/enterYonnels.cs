/*
 * Teleports the player through a trigger zone. A collider tagged Player entering or leaving sets
 * or clears enter. While enter is set, OnGUI shows an "enter" prompt, and pressing E moves the
 * Player object to (24, 1.7, 93.4).
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class enterYonnels : MonoBehaviour
{
    /// <summary>
    /// True only between a Player-tagged trigger enter and the matching exit.
    /// </summary>
    private bool enter;

    public virtual void Update()
    {
        if (Input.GetKeyDown("e") && enter)
            GameObject.Find("Player").transform.localPosition
                = new UnityEngine.Vector3(24f, 1.7f, 93.4f);
    }

    public virtual void OnGUI()
    {
        if (enter)
            GUI.Label(
                new Rect(Screen.width / 2 - 75, Screen.height - 100, 150f, 30f),
                "Press 'E' to enter"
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
        }
    }

    public float displayTime;
    private bool timerActive;
    private float timer;

    /// <summary>
    /// Coroutine that raises timerActive, adds each frame's deltaTime until the timer reaches
    /// displayTime (3 seconds, set by the constructor), then clears timerActive.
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

    public enterYonnels()
    {
        this.displayTime = 3f;
    }
}
