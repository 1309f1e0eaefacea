/*
 * Finds the object named skeleton at Start and keeps its skeletonAI, so Update can read that
 * skeleton's health every frame.
 */
using UnityEngine;
public class deadEnemies: MonoBehaviour {public GameObject target;
public skeletonAI script;




public virtual void Start() {
target = GameObject.Find("skeleton");
script = ((skeletonAI)target.GetComponent(typeof(skeletonAI)));

}

public virtual void Update () {
if(script.health <= 0){

}
}

public virtual void Main () {
}


}
