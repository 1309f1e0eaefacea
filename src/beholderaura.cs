/*
 * Takes 4 from the shared Player.playerHealth each time beholderAura is called.
 */
using UnityEngine;

[System.Serializable]
public class beholderaura : MonoBehaviour {

	 void  beholderAura (){
        Player.playerHealth -= 4;
         
    } 
}
