/*
 * Opens a two-leaf dungeon door. Entering the trigger as the Player plays a sound and shows a
 * prompt, and pressing E inside starts both door animations and the entrance sound.
 */
using UnityEngine;
public class dungeonTriggerScript: MonoBehaviour {bool enter = false;
bool opened = false;
public virtual void Update () {
// Also reads the static exit4.havekey4 and only proceeds while it equals zero.
if(Input.GetKeyDown ("e") && enter == true && opened == false && exit4.havekey4 == 0)
{
GameObject.Find("GameObjectDungeonDoorL").animation.Play ("ddoorl");
GameObject.Find("GameObjectDungeonDoorR").animation.Play ("ddoorr");
GameObject.Find ("DungeonEntrance").audio.Play ();
// Never reset in this class, so the doors open at most once.
opened = true;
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

public virtual void OnGUI () {
if (enter) {
// The label is 150 wide and centred, so on a 1920-pixel screen it starts at x 885, 100 pixels
// above the bottom.
GUI.Label (new Rect((Screen.width / 2) - 75, Screen.height - 100, 150, 30), "Press \'E\' to interact");
}
}

public virtual void Main () {
}


}
