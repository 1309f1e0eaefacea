/*
 * Springs a boss trap once, while the Player-tagged collider is inside this trigger and an object
 * named "Boss" exists. Update then stops and calms three named enemies, plays the ceiling's sound
 * and "ceiling2-down" animation, and swaps the ambient audio for the boss and battle audio. The
 * trigger callbacks keep enter in step with the player being inside. notTrapped gates the whole
 * block, and OnGUI shows a banner once it is cleared.
 */
using UnityEngine;

[System.Serializable]
public class activateTrap : MonoBehaviour {
 public GUISkin customSkin;
   public int fontSize;
   bool enter;
   public bool notTrapped = true;
    
     void  Update (){
        if ( notTrapped && enter == true&& GameObject.Find("Boss")!= null)
		{  
		
           
          ( (AI3Simple) GameObject.Find("Cube Enemy3").GetComponent(typeof(AI3Simple))).shouldMove = false;
              ( (AI3Simple) GameObject.Find("Cube Enemy3").GetComponent(typeof(AI3Simple))).aggro = false;
             	 	( (AI4Simple) GameObject.Find("Cube Enemy4").GetComponent(typeof(AI4Simple))).shouldMove = false;
              ( (AI4Simple) GameObject.Find("Cube Enemy4").GetComponent(typeof(AI4Simple))).aggro = false;
	 	( (AI5Simple) GameObject.Find("Cube Enemy5").GetComponent(typeof(AI5Simple))).shouldMove = false;
              ( (AI5Simple) GameObject.Find("Cube Enemy5").GetComponent(typeof(AI5Simple))).aggro = false;
        
           GameObject.Find("ceiling-dung2").audio.Play();
           GameObject.Find("ceiling-dung2").animation.Play("ceiling2-down"); 
           // Clearing this stops the block from running again on the next frame while enter is
           // still true. beholderAI sets it back to true when the boss dies and disables this
           // script.
           notTrapped = false;
             GameObject.Find("_Ambient").audio.Stop();
             GameObject.Find("Boss").audio.Play();
              GameObject.Find("_Battle").audio.Play();
GameObject.Find("Boss").animation.Play("beholder-floating"); 

		}

	}
	void OnTriggerEnter (Collider other)
	{	
		if (other.gameObject.tag == "Player")
		{
		enter = true;
		
		}
	}
	
	void OnTriggerExit (Collider other)
	{	
		if (other.gameObject.tag == "Player")
		{
		
		enter = false;
		} 
	}

    void OnGUI()
    {	
        GUI.skin = customSkin;
	    GUI.skin.label.fontSize = fontSize;
        
     
        
        // The banner stays up while notTrapped is false. On a 1920-wide screen, x is 1920/2 - 150
        // = 810, which centres the 300-pixel box.
        if (notTrapped == false)
        GUI.Label(new Rect(Screen.width / 2 - 150, 35, 300, 32), "SUMMONED BEHOLDER \n ");
    }
}
