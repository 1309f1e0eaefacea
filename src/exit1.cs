/*
 * Handles a locked exit that needs key state. Inside the trigger, E either plays the open sound
 * and moves the player, or plays the locked sound, depending on havekey2. Holding E without the
 * key shows theGuiObject, and leaving the zone hides it again.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class exit1 : MonoBehaviour
{
    [NonSerialized]
    public static int havekey2;
    public UnityEngine.AudioClip clip;
    public UnityEngine.AudioClip clip2;
    public UnityEngine.GUIText theGuiObject;

    public virtual void Update()
    {
        // The two checks differ only in havekey2, so one E press plays exactly one clip. With the
        // key, the player moves to (21.9, 2.38, -11.2).
        if (Input.GetKeyDown("e") && enter && havekey2 != 0)
        {
            GetComponent<AudioSource>().PlayOneShot(clip2, 0.95f);
            GameObject.Find("Player").transform.localPosition
                = new UnityEngine.Vector3(21.9f, 2.38f, -11.2f);
        }
        if (Input.GetKeyDown("e") && enter && havekey2 == 0)
            GetComponent<AudioSource>().PlayOneShot(clip, 0.3f);
    }

    public float displayTime;
    private bool timerActive;
    private float timer;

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

    /// <summary>
    /// displayTime defaults to 3 seconds, which the Wait coroutine uses.
    /// </summary>
    public exit1() => displayTime = 3f;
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
            // Hides the locked message when the player leaves, because nothing else turns it off.
            theGuiObject.enabled = false;
        }
    }

    public virtual void OnGUI()
    {
        // Uses GetKey rather than GetKeyDown, so the message appears on any GUI pass while E is
        // held inside the zone without the key.
        if (enter && Input.GetKey(KeyCode.E) && havekey2 == 0)
            theGuiObject.enabled = true;
    }
}
