using UnityEngine;
/// <summary>
/// Switches to the scene named credits whenever endDemo is invoked.
/// </summary>
public class demoEnd: MonoBehaviour {
public virtual void endDemo () {
Application.LoadLevel("credits");
}

public virtual void Main () {
}


}
