/*
 * Keeps game progress in static fields, which outlive scene reloads, and applies that progress
 * whenever a scene with this component starts. Awake removes treasures already collected and
 * enemies already beaten. Start sets up the weapon and torch, places the player at the chosen
 * spawn point and caps glory. Update checks for death by height or health, handles the M, I, R and
 * Left Alt+Z keys, and reloads the current level on death. gettorch writes item, and exit2 and
 * exit3to1 write spawn, before a level loads so that Start can read them.
 */
using System;
using UnityEngine;
[Serializable]
public class Player : MonoBehaviour
{
    [NonSerialized]
    public static int item;
    [NonSerialized]
    public static int weapon;
    [NonSerialized]
    public static bool goodie1;
    [NonSerialized]
    public static bool goodie2;
    [NonSerialized]
    public static bool goodie3;
    [NonSerialized]
    public static bool goodie4;
    [NonSerialized]
    public static bool goodie5;
    [NonSerialized]
    public static bool goodie6;
    [NonSerialized]
    public static bool goodie7;
    [NonSerialized]
    public static bool enemy1 = true;
    [NonSerialized]
    public static bool enemy2 = true;
    [NonSerialized]
    public static int cinematic = 1;
    public GUISkin customSkin;
    [NonSerialized]
    public static int playerHealth = 100;

    /// <summary>
    /// Sets the skin and label font size on every GUI pass, then draws the health number 25 px from
    /// the left and 47 px above the bottom of the screen.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.skin = customSkin;
        GUI.skin.label.fontSize = fontSize;
        if (healthBar)
            GUI.Label(
                new Rect(25f, Screen.height - 47, Screen.width, Screen.height),
                " " + playerHealth
            );
    }

    public bool healthBar = true;
    public int fontSize;
    /// <summary>
    /// Height limits checked in Update: any y at or below -12, or at or above 5.1, sets health to
    /// 0. For example, y = -12.0 kills the player.
    /// </summary>
    public int maxFallDistance = -12;
    public float maxFlyDistance = 5.1f;
    public UnityEngine.AudioClip sound;

    /// <summary>
    /// Runs before Start. Every lookup is by object name, so scene objects must keep exactly these
    /// names.
    /// </summary>
    public virtual void Awake()
    {
        if (goodie1)
            UnityEngine.Object.Destroy(GameObject.Find("treasure1"));
        if (goodie2)
            UnityEngine.Object.Destroy(GameObject.Find("treasure2"));
        if (goodie3)
            UnityEngine.Object.Destroy(GameObject.Find("treasure3"));
        if (goodie4)
            UnityEngine.Object.Destroy(GameObject.Find("treasure4"));
        if (goodie5)
            UnityEngine.Object.Destroy(GameObject.Find("treasure5"));
        if (goodie6)
            UnityEngine.Object.Destroy(GameObject.Find("treasure6"));
        if (goodie7)
            UnityEngine.Object.Destroy(GameObject.Find("treasure7"));
        if (!(enemy1))
            UnityEngine.Object.Destroy(GameObject.Find("Cube Enemy"));
        if (!(enemy2))
            UnityEngine.Object.Destroy(GameObject.Find("Cube Enemy2"));
    }

    [NonSerialized]
    public static int spawn;
    public UnityEngine.GUIText mapMsg;
    public UnityEngine.GUIText invMsg;
    [NonSerialized]
    public static int glory;

    public virtual void Start()
    {
        // Resets health after a death. Update sets health to 0 and reloads, so this check restores
        // 100 for the new attempt.
        if (playerHealth == 0)
            playerHealth = 100;
        if (cinematic == 1)
        {
        }
        if (weapon == 0)
            GameObject.Find("Medieval Sward").SetActive(false);
        if (weapon == 1)
        {
            GameObject.Destroy(GameObject.Find("dagger"));
        }
        // A carried torch removes the floor pickup and the lockpick, then moves Torch to the same
        // hand offset that gettorch uses.
        if (item == 1)
        {
            GameObject.Destroy(GameObject.Find("Torch2"));
            GameObject.Destroy(GameObject.Find("lockpick"));
            GameObject.Find("Torch").transform.localPosition
                = new UnityEngine.Vector3(-0.5918391f, -0.5420618f, 0.7925932f);
        }
        // With no torch carried, the held Torch is hidden only in level2 and level3.
        if (item == 0 && Application.loadedLevelName == "level2")
            GameObject.Find("Torch").SetActive(false);
        else if (item == 0 && Application.loadedLevelName == "level3")
            GameObject.Find("Torch").SetActive(false);
        // Each spawn case moves the object named Player and then sets spawn back to 0. Without
        // that reset, a reload after death would teleport the player again.
        if (spawn == 2)
        {
            GameObject.Find("Player").transform.localPosition
                = new UnityEngine.Vector3(11.5f, 2.5f, -1.4f);
            spawn = 0;
        }
        if (spawn == 3)
        {
            GameObject.Find("Player").transform.localPosition
                = new UnityEngine.Vector3(1.5f, 2.5f, 2.5f);
            spawn = 0;
        }
        if (spawn == 4)
        {
            GameObject.Find("Player").transform.localPosition
                = new UnityEngine.Vector3(-22.5f, 3.3f, 20f);
            spawn = 0;
        }
        if (spawn == 5)
        {
            GameObject.Find("Player").transform.localPosition
                = new UnityEngine.Vector3(21.8f, 2.15f, -23.1f);
            spawn = 0;
        }
        if (spawn == 6)
        {
            GameObject.Find("Player").transform.localPosition
                = new UnityEngine.Vector3(-2.2f, 27.03f, 5f);
            spawn = 0;
        }
        if (spawn == 7)
        {
            GameObject.Find("Player").transform.localPosition
                = new UnityEngine.Vector3(-89.9f, 40f, -0.33f);
            spawn = 0;
        }
        // Caps glory at 240 each time a scene starts.
        if (glory > 240)
            glory = 240;
    }

    public GameObject curWeapon;
    /// <summary>
    /// 0 means the current weapon is shown and 1 means it is hidden. Each R press flips it.
    /// </summary>
    private int weaponHide;

    public virtual void Update()
    {
        // Both height checks only zero the health. The death handling further down in the same
        // frame does the reload.
        if (transform.position.y <= maxFallDistance)
            playerHealth = 0;
        if (transform.position.y >= maxFlyDistance)
            playerHealth = 0;
        // The map text shows only while M is held down.
        if (Input.GetKeyDown(KeyCode.M))
            mapMsg.enabled = true;
        if (Input.GetKeyUp(KeyCode.M))
            mapMsg.enabled = false;
        // The else-if makes one R press toggle once. Without it, the first branch sets weaponHide
        // to 1 and the second would switch it straight back in the same frame.
        if (weaponHide == 0 && Input.GetKeyDown(KeyCode.R))
        {
            weapon = 0;
            curWeapon.SetActive(false);
            weaponHide = 1;
        }
        else if (weaponHide == 1 && Input.GetKeyDown(KeyCode.R))
        {
            weapon = 1;
            curWeapon.SetActive(true);
            weaponHide = 0;
        }
        if (Input.GetKeyDown(KeyCode.I))
            invMsg.enabled = true;
        if (Input.GetKeyUp(KeyCode.I))
            invMsg.enabled = false;
        // Left Alt+Z toggles the crosshair, the health bar and the crouching icon together. The
        // branch is chosen from the crosshair's current state, which keeps all three in step. The
        // health bar change goes to the Player component on the object named Player.
        if (GameObject.Find("crosshair").guiTexture.enabled && Input.GetKey(KeyCode.LeftAlt) && Input.GetKeyDown(KeyCode.Z))
        {
            GameObject.Find("crosshair").guiTexture.enabled = false;
            ((Player)(
                    GameObject.Find("Player").GetComponent(typeof(Player))
                )).healthBar
                = false;
            GameObject.Find("crouching").guiTexture.enabled = false;
        }
        else if (!GameObject.Find("crosshair").guiTexture.enabled && Input.GetKey(KeyCode.LeftAlt) && Input.GetKeyDown(KeyCode.Z))
        {
            GameObject.Find("crosshair").guiTexture.enabled = true;
            ((Player)(
                    GameObject.Find("Player").GetComponent(typeof(Player))
                )).healthBar
                = true;
            GameObject.Find("crouching").guiTexture.enabled = true;
        }
        // On death, plays the sound, clamps health at 0 so Start can reset it, and reloads the
        // current scene by its index.
        if (playerHealth <= 0)
        {
            GetComponent<AudioSource>().PlayOneShot(sound);
            playerHealth = 0;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
}
