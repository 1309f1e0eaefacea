using System;
using UnityEngine;
[Serializable]
public class playGame : MonoBehaviour
{
    /// <summary>
    /// Sits on gui's playBtn, so PLAY is not drawn while the settings hide it.
    /// </summary>
    public virtual void OnGUI()
    {
        if (
            GUI.Button(
                new Rect(325f, 260f, 120f, 40f),
                "PLAY"
            )
        )
        {
            // Shows "Loading..." until level1, the first level, has come up.
            loading102.loading_on = true;
            Application.LoadLevel("level1");
        }
    }
}
