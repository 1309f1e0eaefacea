using UnityEngine;

[System.Serializable]
public class warning : MonoBehaviour
{
	public Texture2D fadeTexture;
	
	public float fadeSpeed = 0.2f;
	
	public int drawDepth = -1000;
	internal float alpha = 1.0f;
	
	internal int fadeDir = -1;
	/// <summary>
	/// Starts opaque and fades at 0.2 per second, once a frame on repaint, so it clears in about 5
	/// seconds. Clamp01 then holds it at 0.
	/// </summary>
	public virtual void OnGUI ()
	{
		if (Event.current.type == EventType.Repaint)
			alpha += fadeDir*fadeSpeed*Time.deltaTime;
		
		alpha = Mathf.Clamp01(alpha);
		
		GUI.color = new Color(GUI.color.r,GUI.color.g,GUI.color.b,alpha);
		
		// A very negative depth draws the texture above other GUI layers.
		GUI.depth = drawDepth;
		
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height) , fadeTexture);
	}
	
}
