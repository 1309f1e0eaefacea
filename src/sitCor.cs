/*
 * Sets the sit_idle animation to loop, reapplying the setting every frame.
 */
using UnityEngine;

[System.Serializable]
public class sitCor : MonoBehaviour {

	public virtual void Update () {
		animation["sit_idle"].wrapMode = WrapMode.Loop;	
	}
}
