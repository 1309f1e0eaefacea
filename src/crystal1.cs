/*
 * A destructible crystal. ApplyDamage plays a hit sound and lowers health. When Update sees health
 * at or below zero, it takes 500 from BeholderBoss's health and then destroys the crystal.
 */
using UnityEngine;

[System.Serializable]
public class crystal1 : MonoBehaviour {

	public int health = 250;
	public AudioClip clip;
    
     void  Update (){
        if (health <= 0)
        {
        ( (beholderAI) GameObject.Find("BeholderBoss").GetComponent(typeof(beholderAI))).health = ( (beholderAI) GameObject.Find("BeholderBoss").GetComponent(typeof(beholderAI))).health - 500;
        Death();
        }
    } 
    
    
    public void ApplyDamage(int damage) {
	
   audio.Play();
      health -= damage;
   
	}
        	
	public void Death () {
	 
 	 // PlayClipAtPoint is used because this object's own AudioSource is destroyed on the next
 	 // line.
 	 AudioSource.PlayClipAtPoint(clip, transform.position);
 	 
     
     // Destruction is deferred to the end of the frame, and Update does not run again, so each
     // crystal subtracts its 500 only once.
     Destroy(gameObject);
    	
	}
}
