/*
 * StopBreath plays the audio on falling and stops the audio on GameObject.
 */
using UnityEngine;



[System.Serializable]
public class stopBreath : MonoBehaviour
{
	public virtual void StopBreath ()
	{
		GameObject.Find("falling").audio.Play();
		GameObject.Find("GameObject").audio.Stop();
	}
	
}
