/*
 * Shows a GUI text once the player touches this trigger, hides it after displayTime seconds, then
 * destroys this object.
 */
using System;
using System.Collections;

using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class lpgot : MonoBehaviour
{
    public GUIText theGuiObject;

    public float displayTime = 3f;

    private bool timerActive;

    private float timer;

    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (!other.CompareTag("Player")) yield break;
        theGuiObject.enabled = true;
        yield return StartCoroutine(Wait());
        theGuiObject.enabled = false;
        // Destroying only after the text is hidden matters because destroying the object ends its
        // coroutines, which could leave the text enabled.
        Destroy(gameObject);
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
