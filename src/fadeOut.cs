using UnityEngine;

[System.Serializable]
public class fadeOut : MonoBehaviour {

	public Texture2D fadeTexture;
	public float fadeSpeed = 0.1f;
	public int drawDepth = -1000;
	private float alpha = 1.0f;
	private int fadeDir = -1;

	public virtual void OnGUI () {
		// Starts opaque and fades toward clear, once a frame on repaint; at fadeSpeed 0.1 a full
		// fade takes 10 seconds. Clamp01 keeps alpha within 0 to 1.
		if (Event.current.type == EventType.Repaint)
			alpha += fadeDir*fadeSpeed*Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		Color temp = GUI.color;
		temp.a = alpha;
		GUI.color = temp;
		// The large negative depth draws this texture above other OnGUI output.
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), fadeTexture);
	}

}
