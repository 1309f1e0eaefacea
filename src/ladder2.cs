/*
 * A ladder trigger. On entry it sends TakeOver with itself, and ladder1 then sends WhoAmI and Move
 * each frame. On exit it sends Release.
 */
using UnityEngine;

[System.Serializable]
public class ladder2 : MonoBehaviour {
	public float bottom;
	public float top;
	private CharacterController ctrl;
	public virtual void  WhoAmI ( CharacterController c   ) {
		ctrl = c;
	}
	
	/// <summary>
	/// Climbs by delta units per second while the new height stays in [bottom, top], snapping the
	/// controller onto this ladder's x and z. Outside that range it walks along the ladder's facing
	/// instead. Example: delta 3 and frame time 0.02 climb 0.06.
	/// </summary>
	public virtual void  Move ( float delta   ) {
		// ctrl must already be set by WhoAmI.
		var newY = ctrl.transform.position.y + delta*Time.deltaTime;
		ctrl.transform.rotation = transform.rotation;
		if ((newY > top) || (newY < bottom)) {
			ctrl.SendMessage ("SetCurrentSpeed", delta, SendMessageOptions.DontRequireReceiver);
			ctrl.SendMessage ("SetCurrentClimbSpeed", 0, SendMessageOptions.DontRequireReceiver);
			ctrl.Move ((transform.rotation*new Vector3(0,0,delta))*Time.deltaTime);
		}
		else {
			ctrl.SendMessage ("SetCurrentSpeed", 0, SendMessageOptions.DontRequireReceiver);
			ctrl.SendMessage ("SetCurrentClimbSpeed", delta, SendMessageOptions.DontRequireReceiver);
			var pos = transform.position;
			pos.y = newY;
			ctrl.transform.position = pos;
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider other   ) {
		other.gameObject.SendMessage ("TakeOver", gameObject, SendMessageOptions.DontRequireReceiver);
	}
	
	public virtual void  OnTriggerExit ( Collider other   ) {
		other.gameObject.SendMessage ("Release", gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
