using UnityEngine;

[System.Serializable]
public class beholderAI : MonoBehaviour {

	public AnimationClip animDie;
	public object Distance;
    public Transform Target;
    public Transform Enem;
    public float lookAtDistance = 22.0f;
    public float attackRange = 16.0f;
    public float damageRange = 9.0f;
    public float moveSpeed = 3.0f;
    public float Damping = 6.0f;
    public bool shouldMove;
    public int health = 2500;
    public GameObject Fountain;
    
     void  Update (){
     
     Distance = Vector3.Distance(Target.position, transform.position); 
    	
     if((float)Distance < lookAtDistance)
               lookAt();
     if (shouldMove)
                    transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);
					
					
					
					 // Each crystal takes 500, so the starting 2500 reaches zero after five
					 // crystals. Death then undoes the trap: music, ceiling, enemy aggro and the
					 // trap flag are restored, the trap is turned off so it cannot spring again
					 // while the boss plays its die clip, and glory rises by 50.
					 if (health <= 0)
		{
		Death();
		
		
		GameObject.Find("Boss").audio.Stop();
		GameObject.Find("_Battle").audio.Stop();
		 GameObject.Find("_Ambient").audio.Play();
		 
		 
		 
		( (fountainScript) Fountain.GetComponent(typeof(fountainScript))).healed = false;
		 
		GameObject.Find("ceiling-dung2").audio.Play();
           GameObject.Find("ceiling-dung2").animation.Play("ceiling2-up"); 
		
		
		( (AI3Simple) GameObject.Find("Cube Enemy3").GetComponent(typeof(AI3Simple))).aggro = true;
              
             	 
	 	( (AI4Simple) GameObject.Find("Cube Enemy4").GetComponent(typeof(AI4Simple))).aggro = true;
              
	 	( (AI5Simple) GameObject.Find("Cube Enemy5").GetComponent(typeof(AI5Simple))).aggro = true;
             
       ( (activateTrap) GameObject.Find("startBattle").GetComponent(typeof(activateTrap))).notTrapped = true;
       ( (activateTrap) GameObject.Find("startBattle").GetComponent(typeof(activateTrap))).enabled = false;
       
       Player.glory += 50;
		
	}
		
		
     }
       
    public void lookAt () {
        var rotation = Quaternion.LookRotation(Target.position - transform.position);
        // Each frame turns deltaTime * Damping of the remaining angle. At 60 fps with Damping 6
        // that is about a tenth.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * Damping);
    }
    
    public void damageTarget () {
    transform.Translate (new Vector3 (0,0,0));
    shouldMove = false;
    
    }
    
    
    
  public void OnTriggerEnter(Collider otherObject) {
      if (otherObject.gameObject.tag == "Player"){
      // Touching the player stops the advance. Nothing in this class sets shouldMove back to true.
      shouldMove = false;
      }
   }
   
   
  public void ApplyDamage(int damage) {
	
   audio.Play();
	}
	
	public void Death () {
	 // Turning this script off stops Update, so the death steps above run once.
	 enabled = false;
 	 
 	 GameObject.Find("Boss").animation.Play(animDie.name, PlayMode.StopAll);
     
     // Destroy waits for the clip length so the death animation can finish.
     Destroy(gameObject, animDie.length);
    	
	}
}
