/*
 * Shows a GUI text while the player touches this trigger and hides it after displayTime seconds.
 */
using System;
using System.Collections;

using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class lockpickmessage : MonoBehaviour
{
    public GUIText theGuiObject;

    public float displayTime = 3f;

    private bool timerActive;

    private float timer;

    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (!other.CompareTag("Player")) yield break;
        // While a display is already running, a new entry starts no second coroutine. It only
        // resets the shared timer, so the running Wait loop counts from zero again and the text
        // stays up longer.
        if (timerActive)
        {
            timer = 0;
            yield break;
        }
        theGuiObject.enabled = true;
        yield return StartCoroutine(Wait());
        theGuiObject.enabled = false;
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

    public virtual void Main()
    {
    }
}
