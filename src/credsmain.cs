/*
 * Rolls credits. Start fills this object's GUIText, and while crawling is set, Update moves it
 * upward. Once it passes y 0.6, finish is set and a skip hint appears. Pressing Escape while
 * crawling resets the static game state on Player, exit1 and exit3 to new-game values, then loads
 * main_menu. OnGUI also shows the player's glory.
 */
using UnityEngine;
using System;


[System.Serializable]
public class credsmain : MonoBehaviour {
 	
 	public float speed = 0.2f;
 	public bool crawling;
 	public bool finish;
 	public void Start() {
		// The cast needs a GUIText on this object. Each later line appends to its text, so the
		// credits appear in statement order.
		GUIText GuiText = (GUIText) GetComponent(typeof(GUIText));

GuiText.text = "Hero's Story (Demo)\n";


		GuiText.text += " indiedb.com/games/heros-story\n\n";


	    GuiText.text += "Idea:\n Alex Morrow aka 'Quiet'\n\n";
	 
		
		GuiText.text += "Programming and Level Design:\n Alex Morrow aka 'Quiet'\n\n";

		
		GuiText.text += "Check out my channel\n youtube.com/user/cyravel\n\n";
      
         GuiText.text += "Thanks for playing!\n\n";
      GuiText.text += "Special thanks:\n\n guys from answers.unity3d.com\n\n Brackeys\n\n incompetech\n\n";
      GuiText.text += "Materials from:\n\nTextures\n\n cgtextures.com\n 123rf.com\n\nSounds\n\n sounddogs.com\n soundfxnow.com\n opengameart.org\n\nAssets\n\n assetstore.unity3d.com\n\n";
		
		GuiText.text += "Copyright 2014 Cyravel\n\n";
 	    }
 	public void Update () {
 		// Nothing in this class sets crawling, so until it is switched on from elsewhere, the text
 		// neither moves nor responds to Escape.
 		if (crawling == true) {
 			// The text moves up at speed units per second, which is 0.2 by default.
 			transform.Translate(Vector3.up * Time.deltaTime * speed);
 			if (gameObject.transform.position.y > 0.6f)
 			{
 			finish = true;
 				
 			}
 			// Escape is read during the whole crawl, not only after finish; finish only controls
 			// the hint.
 			if (Input.GetKeyDown (KeyCode.Escape)){
         			Screen.lockCursor = false;
		Player.weapon = 0;
			Player.item = 0;
			Player.playerHealth = 100;
			Player.spawn = 0;
			Player.cinematic = 1;
			// These are static fields on other classes, so they persist across LoadLevel.
			// Resetting them here makes the next run start with no keys, goodies, weapon or item.
			exit1.havekey2 = 0;
		    exit3.havekey3 = 0;
		    Player.goodie1 = false;
           Player.goodie2 = false;
           Player.goodie3 = false;
           Player.goodie4 = false;
           Player.goodie5 = false;
           Player.goodie6 = false;
           Player.goodie7 = false;
            
             Player.enemy1 = true;
           Player.enemy2 = true;
         		Application.LoadLevel("main_menu");
				}
 		
 		}
 	}	
      
  public void OnGUI()
 {
        // The glory label appears only when the player holds an item or a weapon.
        if (Player.item != 0 || Player.weapon != 0)
        GUI.Label(new Rect(Screen.width / 2 - 175, Screen.height - 120, 150, 30),"Glory: " + Player.glory);
    	
     	
    	if (finish == true)
        GUI.Label(new Rect(Screen.width / 2 - 175, Screen.height - 100, 150, 30), "Press 'Esc' to skip");
 }
}
