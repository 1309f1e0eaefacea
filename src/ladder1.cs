/*
 * Moves a CharacterController. The horizontal axis turns it, the vertical axis drives it forward,
 * left shift scales speed by 1.5, and space jumps when grounded. While TakeOver holds an object,
 * such as a ladder2 sending itself on trigger entry, forward input goes to that object as Move
 * instead of moving the controller.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class ladder1 : MonoBehaviour {
	public float speed = 3.0f;
	public float rotatationSpeed = 200.0f;
	private float curSpeed;
	private float vertSpeed = -10.0f;
	private GameObject takeOverCtrl;
	/// <summary>
	/// Called through SendMessage by ladder2 on trigger entry.
	/// </summary>
	public virtual void  TakeOver ( GameObject  t   ) {
		takeOverCtrl = t;
	}
	
	public virtual void  Release () {
		takeOverCtrl = null;
	}
	
	public virtual void  Update () {
		CharacterController ctrl = (CharacterController)GetComponent (typeof(CharacterController));

		float rotation = Input.GetAxis("Horizontal")*rotatationSpeed;
		transform.Rotate(0, rotation*Time.deltaTime, 0);

		float curSpeed = Input.GetAxis("Vertical")*speed;
		if(Input.GetKey("left shift")) curSpeed *= 1.5f;

		Vector3 forward = transform.TransformDirection (Vector3.forward);
		// The jump speed is set even while taken over, but it only decays and moves the controller
		// in the else branch.
		if(ctrl.isGrounded && Input.GetKey("space")) vertSpeed = 5.0f;
		
		if (takeOverCtrl) {
			SendMessage ("SetCurrentSpeed", 0, SendMessageOptions.DontRequireReceiver);
			// WhoAmI is sent before Move so the receiver has the controller before it moves it.
			takeOverCtrl.SendMessage ("WhoAmI", ctrl, SendMessageOptions.DontRequireReceiver);
			takeOverCtrl.SendMessage ("Move", curSpeed, SendMessageOptions.DontRequireReceiver);
		}
		else {
			float deltaTime = Time.deltaTime;
			ctrl.Move ((forward*curSpeed + new Vector3(0,vertSpeed,0))*deltaTime);
			
			// Gravity lowers vertSpeed by 10 per second to about -10. After a jump at 5, it
			// reaches -10 in about 1.5 seconds.
			if (vertSpeed > -10) vertSpeed -= deltaTime*10;
						
			SendMessage ("SetCurrentSpeed", curSpeed, SendMessageOptions.DontRequireReceiver);
			SendMessage ("SetCurrentLean", Input.GetAxis("Horizontal"), SendMessageOptions.DontRequireReceiver);
		}
	}
}
