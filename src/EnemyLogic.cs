/*
 * Tracks health from 100, lowered by ApplyDamage messages; Update destroys the object once health
 * reaches zero or less.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyLogic : MonoBehaviour
{
    public int health;

public EnemyLogic() => health = 100;

    // Update is called once per frame

    public virtual void Update()
    {
        if (health <= 0)
            Death();
    }

    public virtual void ApplyDamage(int damage) => health -= damage;

    public virtual void Death() => Destroy(gameObject);
}
