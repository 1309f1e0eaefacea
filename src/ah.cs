/*
 * Each frame, measures the distance to player. Within lookAtDistance, with aggro on, it turns to
 * face the player; within attackRange, with aggro on, it sets shouldMove. While shouldMove holds,
 * the rigidbody gets a forward push. damageTarget and touching the Player-tagged collider clear
 * shouldMove.
 */
using UnityEngine;

[System.Serializable]
public class ah : MonoBehaviour {

	public object Distance;
   public float lookAtDistance = 25.0f;
   public float attackRange = 10.0f;
   public float damageRange = 10.0f;
   
   public float moveSpeed = 2.0f;
   public float Damping = 6.0f;
   public bool shouldMove;
    public bool aggro = true;
    public bool block;
    public Transform player;
    
     void  Update (){
     
        
        
        // Distance is stored as object, so the float casts below unbox it.
        Distance = Vector3.Distance(player.position, transform.position);
        
        
        
        if ((float)Distance < lookAtDistance && aggro)
       transform.LookAt (player);
       
       if ((float)Distance < attackRange  && aggro)
                shouldMove = true;
                
         if ((float)Distance < damageRange)
               damageTarget ();  
         if (shouldMove){
         var thrust = 0.24f;
         // VelocityChange ignores mass and adds 0.24 units/s along the object's own forward axis
         // on each frame, so speed builds while shouldMove stays true.
         rigidbody.AddRelativeForce(Vector3.forward * thrust, ForceMode.VelocityChange);
        
         
         }
    }
    
    public void damageTarget () {
            shouldMove = false;
    
    }
    
    public void OnTriggerEnter(Collider otherObject) {
    
    if (otherObject.gameObject.tag == "Player") {
    shouldMove = false;
    }
   }
}
