/*
 * A pickup that other code damages through ApplyPicking. Once health reaches zero or below, Update
 * calls Death. Death sets Player.weapon to 1, enables firstSword, plays a clip at a fixed point
 * and destroys this object.
 */
using System;

using UnityEngine;

[Serializable]
public class pickSword : MonoBehaviour
{
    public int health = 1;

    public GameObject firstSword;

    public AudioClip clip;

    public virtual void Update()
    {
        if (health <= 0) Death();
    }

    public virtual void ApplyPicking(int damage)
    {
        health = health - damage;
    }

    public virtual void Death()
    {
        Player.weapon = 1;
        firstSword.SetActive(true);
        AudioSource.PlayClipAtPoint(clip, new Vector3(-7.1f, 0.88f, 92.86f), 0.35f);
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
