/*
 * Same health-to-zero pickup pattern; its death sets openDoor.havekey to 1, plays the clip at a
 * fixed point, hides the lockpick renderer and destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class pickUplockpick : MonoBehaviour
{
    public int health = 1;
    public AudioClip clip;
    void Update()
    {
        if (health <= 0)
            Death();
    }
    void ApplyPicking(int damage)
    {
        health -= damage;
    }
    void Death()
    {
        openDoor.havekey = 1;
        AudioSource.PlayClipAtPoint(clip,new Vector3(-3.2f,0.53f,24),0.3f);
        GameObject.Find("lockpick").renderer.enabled = false;
        UnityEngine.Object.Destroy(gameObject);
    }
}
