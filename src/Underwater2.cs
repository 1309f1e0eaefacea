/*
 * Switches the scene's fog and skybox to a blue underwater look on every frame that this object is
 * below underwaterLevel. On other frames it writes back the fog and skybox values that Start
 * saved. Start also sets the camera's background to the same blue as the underwater fog.
 * RenderSettings is written on every frame, not only when the object crosses the level.
 */
using UnityEngine;

[System.Serializable]
public class Underwater2 : MonoBehaviour {

    public int underwaterLevel = 30;
    /// <summary>
    /// Captured once in Start, so the above-water branch restores the scene's starting fog and
    /// skybox.
    /// </summary>
    private bool defaultFog;
    private Color defaultFogColor;
    private float defaultFogDensity;
    private Material defaultSkybox;
    public Material noSkybox;

    void Start(){
        defaultFog = RenderSettings.fog;
        defaultFogColor = RenderSettings.fogColor;
        defaultFogDensity = RenderSettings.fogDensity;
        defaultSkybox = RenderSettings.skybox;
        camera.backgroundColor =new Color (0, 0.4f, 0.7f, 1); 
   
    }
    
    void Update () {

        // The test is strictly less than, so with the default of 30 an object at exactly y = 30
        // takes the above-water branch.
        if (transform.position.y < underwaterLevel)
        {
            RenderSettings.fog = true;
            RenderSettings.fogColor = new Color (0, 0.4f, 0.7f, 0.6f);
            RenderSettings.fogDensity = 0.04f;
            RenderSettings.skybox = noSkybox;
            
        }
        else
        {
            RenderSettings.fog = defaultFog;
            RenderSettings.fogColor = defaultFogColor;
            RenderSettings.fogDensity = defaultFogDensity;
            RenderSettings.skybox = defaultSkybox;
        }


    }
}
