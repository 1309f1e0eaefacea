/*
 * Sets a spawn point from inside a trigger zone. While a Player-tagged collider is inside, a
 * prompt is shown, and E plays clip and sets Player.spawn to 5. No level is loaded here, so the
 * position (21.8, 2.15, -23.1) takes effect only on the next Player.Start.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class exit3to1 : MonoBehaviour
{
    public UnityEngine.AudioClip clip;

    public virtual void Update()
    {
        if (Input.GetKeyDown("e") && enter)
        {
            GetComponent<AudioSource>().PlayOneShot(clip, 0.95f);
            Player.spawn = 5;
        }
    }

    public float displayTime;
    private bool timerActive;
    private float timer;

    /// <summary>
    /// Counts deltaTime up to displayTime (3 seconds from the constructor) while timerActive is
    /// true.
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

    public exit3to1() => displayTime = 3f;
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
