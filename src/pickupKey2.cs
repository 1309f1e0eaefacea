/*
 * Key pickup destroyed in Start if exit3.havekey3 is already 1. Otherwise, reaching zero health
 * sets Player.spawn to 6 and havekey3 to 1, plays the clip and destroys the object.
 */
using System;
using UnityEngine;

[Serializable]
public class pickupKey2 : MonoBehaviour
{
    public int health = 1;
    public AudioClip clip;
    void Start()
    {
        if(exit3.havekey3 == 1)
            UnityEngine.Object.Destroy(gameObject);
    }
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
        Player.spawn = 6;
        exit3.havekey3 = 1;
        AudioSource.PlayClipAtPoint(clip,new Vector3(-1.1f,25.8f,15.6f),0.6f);
        UnityEngine.Object.Destroy(gameObject);
    }
}
