/*
 * Pressing E while the Player stands in the trigger sets Player.spawn to 0 and then loads the
 * dungeon101 scene.
 */
using UnityEngine;
public class enterDungeon1: MonoBehaviour {bool enter;
public virtual void Update () {
if(Input.GetKeyDown ("e") && enter)
{
// Set before LoadLevel, so the value is already in place when the new scene starts.
Player.spawn = 0;
Application.LoadLevel("dungeon101");
}
}

public virtual void OnTriggerEnter ( Collider other  ) {
if (other.gameObject.tag == "Player") {
enter = true;
audio.Play ();
}
}

public virtual void OnTriggerExit ( Collider other  ) {
if (other.gameObject.tag == "Player")
{
enter = false;
}
}

public virtual void Main () {
}


}
