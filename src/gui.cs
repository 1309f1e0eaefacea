/*
 * Draws the main menu with immediate-mode GUI on every OnGUI pass. isSettings picks the page. The
 * main page has SETTINGS, CREDITS and QUIT buttons and a version label. The settings page has a
 * volume slider, a graphics quality stepper and a BACK button. Switching pages plays the click
 * sound, shows or hides playBtn, and sets the label font size to 20 on settings or 16 on the main
 * page.
 */
using System;
using UnityEngine;
[Serializable]
public class gui : MonoBehaviour
{
    public GUISkin customSkin;
    public UnityEngine.AudioClip click;
    public int fontSize;
    /// <summary>
    /// False shows the main page and true shows settings. Only the SETTINGS and BACK buttons change
    /// it.
    /// </summary>
    private bool isSettings;
    public GameObject playBtn;

    public virtual void OnGUI()
    {
        // The skin and font size are reapplied on every pass, so a fontSize change made by a
        // button shows up on the next pass.
        GUI.skin = customSkin;
        GUI.skin.label.fontSize = fontSize;
        if (!isSettings)
        {
            if (
                GUI.Button(
                    new Rect(325f, 310f, 120f, 40f),
                    "SETTINGS"
                )
            )
            {
                // Setting the clip before Play makes the button play the click, whatever clip the
                // AudioSource held before.
                GetComponent<AudioSource>().clip = click;
                GetComponent<AudioSource>().Play();
                isSettings = true;
                playBtn.SetActive(false);
                fontSize = 20;
            }
            if (
                GUI.Button(
                    new Rect(325f, 360f, 120f, 40f),
                    "CREDITS"
                )
            )
            {
                GetComponent<AudioSource>().clip = click;
                GetComponent<AudioSource>().Play();
                // Loads the scene named credits right after the click starts.
                Application.LoadLevel("credits");
            }
            if (
                GUI.Button(
                    new Rect(325f, 410f, 120f, 40f),
                    "QUIT"
                )
            )
            {
                GetComponent<AudioSource>().clip = click;
                GetComponent<AudioSource>().Play();
                Application.Quit();
            }
            // Drawn only on the main page, 40 px above the bottom-left corner.
            GUI.Label(
                new Rect(15f, Screen.height - 40, 100f, 20f),
                "v 1.0.2 Demo"
            );
        }
        else if (isSettings)
        {
            GUI.Label(
                new Rect(Screen.width / 2 - 65, 180f, 140f, 32f),
                "Volume"
            );
            // Each BeginHorizontal must be matched by EndHorizontal in the same pass. The controls
            // inside use fixed Rects, so the layout group does not position them.
            GUILayout.BeginHorizontal();
            // The slider reads and writes the global AudioListener.volume in the range 0 to 1, so
            // moving it changes all game audio at once.
            AudioListener.volume
                = GUI.HorizontalSlider(
                    new Rect(Screen.width / 2 - 65, 220f, 140f, 32f),
                    AudioListener.volume,
                    0f,
                    1f
                );
            GUILayout.EndHorizontal();
            GUI.Label(
                new Rect(Screen.width / 2 - 65, 260f, 160f, 32f),
                "Graphics"
            );
            GUILayout.BeginHorizontal();
            // DecreaseLevel and IncreaseLevel step through the project's quality levels and stay
            // within the first and last level.
            if (GUI.Button(new Rect(Screen.width / 2 - 65, 300f, 40f, 32f), " < "))
                QualitySettings.DecreaseLevel();
            // Shows the name of the active quality level, found by using GetQualityLevel as an
            // index into QualitySettings.names.
            GUI.Label(
                new Rect(Screen.width / 2 - 25, 300f, 140f, 32f),
                ((QualitySettings.names)[
                        QualitySettings.GetQualityLevel()
                    ])
            );
            if (GUI.Button(new Rect(Screen.width / 2 + 45, 300f, 40f, 32f), " > "))
                QualitySettings.IncreaseLevel();
            GUILayout.EndHorizontal();
            if (
                GUI.Button(
                    new Rect(Screen.width / 2 - 55, 360f, 140f, 32f),
                    "BACK"
                )
            )
            {
                GetComponent<AudioSource>().clip = click;
                GetComponent<AudioSource>().Play();
                isSettings = false;
                playBtn.SetActive(true);
                fontSize = 16;
            }
        }
    }
}
