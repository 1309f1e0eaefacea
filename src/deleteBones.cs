using UnityEngine;
/// <summary>
/// When a Player-tagged collider enters this trigger, the object named skeletonBones is destroyed.
/// </summary>
public class deleteBones: MonoBehaviour {
public virtual void OnTriggerEnter ( Collider other  ) {
if (other.gameObject.tag == "Player")
GameObject.Destroy (GameObject.Find ("skeletonBones"));
}

public virtual void Main () {
}


}
