/*
 * Loops the run animation and moves forward along local z at moveSpeed units per second.
 */
using UnityEngine;

[System.Serializable]
public class runningBones : MonoBehaviour {

	public float moveSpeed = 5.2f;
	
	public virtual void Update () {
		animation["run"].wrapMode = WrapMode.Loop;
		transform.Translate (Vector3.forward * moveSpeed * Time.deltaTime);
	}
}
