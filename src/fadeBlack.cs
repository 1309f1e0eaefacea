/*
 * Draws a full-screen texture whose alpha goes from 0 at start to 1 at Time.time 3 seconds; at 1.5
 * seconds it is 0.5.
 */
using UnityEngine;

[System.Serializable]
public class fadeBlack : MonoBehaviour {

	public Texture2D theTexture;

	public virtual void OnGUI () {
		float alpha = Mathf.Lerp(0, 1, Time.time/3.0f);
		Color temp = GUI.color;
		temp.a = alpha;
		GUI.color = temp;
		GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), theTexture);
	}

}
