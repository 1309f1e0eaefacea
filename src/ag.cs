/*
 * Gives the player a different feel underwater, switching fog colour, fog density, torch and
 * CharacterMotor movement limits when its height crosses waterLevel. Update calls SetUnderwater or
 * SetNormal only when the below-water test changes, so each crossing writes these settings once.
 * Start must find a CharacterMotor on this object, and curTorch must be assigned.
 */
using UnityEngine;

[System.Serializable]
public class ag : MonoBehaviour {

	public float waterLevel;
	public ParticleSystem myParticles;
	
	private bool isUnderwater;
	
	private Color normalColor;
	private Color currentFog; 
	private Color underwaterColor;
	
	private CharacterMotor chMotor;
public GameObject curTorch;
    private bool canSwim;
    private bool underGround;
    public float groundLevel;
    
     void  Start (){
        // Only the starting fog colour is saved; SetNormal writes a fixed density of 0.011 instead
        // of a saved one.
        currentFog = RenderSettings.fogColor;
        underwaterColor = new Color (0.5f, 0.5f, 0.5f, 1);
        
        chMotor = (CharacterMotor) GetComponent(typeof(CharacterMotor));
    }
     void  Update (){
        // < binds tighter than !=, so this compares the new below-water result with the stored
        // flag. isUnderwater starts false, so starting below water calls SetUnderwater on the
        // first frame.
        if (transform.position.y < waterLevel != isUnderwater){
         isUnderwater = transform.position.y < waterLevel;
    
         if (isUnderwater)
            SetUnderwater ();
          if (!isUnderwater)
            SetNormal ();   
    }
   
    }
    
    
    void SetNormal () {
 curTorch.SetActive(true);
	RenderSettings.fogColor = currentFog;
    RenderSettings.fogDensity = 0.011f;
	
    chMotor.movement.gravity = 20;
	chMotor.movement.maxFallSpeed = 20;
	chMotor.movement.maxForwardSpeed = 4.5f;
    
    }
    
    void SetUnderwater () {
curTorch.SetActive(false);
    RenderSettings.fogColor = underwaterColor;
	
    RenderSettings.fogDensity = 0.02f;
    
	
    
    // Gravity and fall speed drop from 20 to 2 and 5, so the player sinks slowly, while forward
    // speed rises from 4.5 to 40.
    chMotor.movement.gravity = 2;
	chMotor.movement.maxFallSpeed = 5;
	
	chMotor.movement.maxForwardSpeed = 40f;
    
    }
}
