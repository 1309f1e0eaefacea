/*
 * Destructible crystal that starts at 250 health; each ApplyDamage plays its own AudioSource and
 * subtracts damage, and Update watches for health dropping to zero.
 */
using UnityEngine;
public class crystal4: MonoBehaviour {public int health;
public AudioClip clip;
public crystal4() {
health = 250;
}

public virtual void Update () {
// This fires at most once, because Death destroys the object; a 260 hit leaves -10 and costs
// BeholderBoss 500 health.
if (health <= 0)
{
((beholderAI)GameObject.Find("BeholderBoss").GetComponent(typeof(beholderAI))).health = ((beholderAI)GameObject.Find("BeholderBoss").GetComponent(typeof(beholderAI))).health - 500;
Death ();
}
}

public virtual void ApplyDamage ( int damage  ) {
audio.Play ();
health -= damage;
}

public virtual void Death () {
AudioSource.PlayClipAtPoint (clip, transform.position);
GameObject.Destroy (gameObject);
}

public virtual void Main () {
}


}
