/*
 * Does the reverse of enterYonnels' teleport. A collider tagged Player toggles enter on trigger
 * enter and exit. While inside, OnGUI prompts the player to enter, and E moves the Player object
 * to (-23, 1.8, 12.9).
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class exitYonnels : MonoBehaviour
{
    private bool enter;

    public virtual void Update()
    {
        if (Input.GetKeyDown("e") && enter)
            GameObject.Find("Player").transform.localPosition
                = new UnityEngine.Vector3(-23f, 1.8f, 12.9f);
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
    /// Raises timerActive for displayTime seconds, 3 by default, by adding each frame's deltaTime.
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

    public exitYonnels()
    {
        this.displayTime = 3f;
    }
}
