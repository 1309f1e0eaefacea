/*
 * A one-point pickup: once ApplyPicking brings health to zero or below, Update plays the clip at a
 * fixed spot, sets Player.goodie1 and destroys the object.
 */
using System;
using UnityEngine;

[Serializable]
public class pickUp : MonoBehaviour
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
        // Playing at a world point rather than on this object's source lets the sound outlive the
        // destroyed object.
        AudioSource.PlayClipAtPoint(clip,new Vector3(-7.1f,0.88f,92.86f),0.7f);
        Player.goodie1 = true;
        UnityEngine.Object.Destroy(gameObject);
    }
}
