using System;
using UnityEngine;

[Serializable]
public class skeletonAI : MonoBehaviour
{
    public int health = 70;
    public AudioClip clip;
    public AnimationClip animDie;
    void Update()
    {
        if (health <= 0)
            Death();
    }
    /// <summary>
    /// Plays the hit sound on "skeleton" before subtracting, so even the killing hit sounds.
    /// </summary>
    void ApplyDamage(int damage)
    {
        GameObject.Find("skeleton").audio.Play();
        health -= damage;
    }
    /// <summary>
    /// Runs once: it turns this script off, and the delayed destroy removes this object.
    /// </summary>
    void Death()
    {
        enabled = false;
        // Turn off aggro
        AISimple aiScript = (AISimple)GameObject.Find("Cube Enemy").GetComponent(typeof(AISimple));
        aiScript.aggro = false;
        
        // Play death animation
        GameObject.Find("skeletonNormal").animation.Play(animDie.name, PlayMode.StopAll);
        
        // Delay destroying gameObjects so player can't hit animation
        Destroy(gameObject, animDie.length);
        Destroy(GameObject.Find("dagger1"));
        // Clearing enemy1 stops crouching from changing the ranges on Cube Enemy.
        Player.enemy1 = false;
    }
}
