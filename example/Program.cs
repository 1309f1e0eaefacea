// The start: plays the engine's part through the stand-in's EngineHost. It names the scenes, each
// built from the objects the scripts look up, loads the one asked for (main_menu by default), and
// runs a frame for each line of standard input: "w", "left shift, w", "25 w" (25 frames),
// "click SETTINGS" (and a frame after it). After each line it prints what GUI drew, the level, and the player's state.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

static class Program
{
    static void Main(string[] args)
    {
        EngineHost.Scenes(("main_menu", MainMenu), ("credits", Credits), ("level1", Level1));
        Application.LoadLevel(args.Length > 0 ? args[0] : "main_menu");
        // The first frame runs an empty world and ends by building the scene that LoadLevel asked
        // for; the second gives that scene's scripts Start, Update and OnGUI, so the first Show
        // already has something drawn.
        EngineHost.Frame();
        EngineHost.Frame();
        Show();
        string line;
        // The loop ends at the end of standard input, or once a frame has called Quit.
        while (!EngineHost.QuitCalled && (line = Console.ReadLine()) != null)
        {
            // A line of "click" followed by text is a click on the button with that text. Any
            // other line is an optional frame count and a comma list of held names: "25 w" gives
            // count 25 and held "w", and an empty line gives one frame with nothing held.
            var step = Regex.Match(line.Trim(), @"^(click\s+(?<click>.+)|(?<count>\d+)?\s*(?<held>.*))$");
            if (step.Groups["click"].Success)
            {
                // A button may ask for a level load in this frame, and the load only takes place
                // at the end of it. The frame after the click lets the new scene start and draw,
                // and it is skipped once Quit is called.
                EngineHost.Click(step.Groups["click"].Value);
                if (!EngineHost.QuitCalled) EngineHost.Frame();
            }
            else
            {
                // "left shift, w" becomes the two names "left shift" and "w"; empty pieces are
                // dropped, so a blank line holds nothing.
                var held = step.Groups["held"].Value.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                int count = step.Groups["count"].Success ? int.Parse(step.Groups["count"].Value) : 1;
                // A frame that calls Quit stops the remaining frames; Show still runs once before
                // the loop ends.
                for (int i = 0; i < count && !EngineHost.QuitCalled; i++) EngineHost.Frame(held);
            }
            Show();
        }
    }

    static void Show()
    {
        // Line breaks inside a text, with the spaces around them, become " / ", so a multi-line
        // GUIText prints on one line.
        Console.WriteLine("drawn: " + string.Join(" | ", EngineHost.Drawn.Select(d => Regex.Replace(d.text.Trim(), @"\s*\n\s*", " / "))));
        string state = "level: " + Application.loadedLevelName;
        var player = GameObject.Find("Player");
        // Find sees only live, active objects, so the player and skeleton parts appear only while
        // those objects exist, as in level1.
        if (player) state += $"  player: {player.transform.position}  health: {Player.playerHealth}  weapon: {Player.weapon}";
        var skeleton = GameObject.Find("skeleton");
        if (skeleton) state += $"  skeleton health: {skeleton.GetComponent<skeletonAI>().health}";
        Console.WriteLine(state);
    }

    /// <summary>
    /// The parent is set first, so x, y and z are taken in the parent's space, not the world's.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
    {
        var o = new GameObject(name);
        o.transform.parent = parent;
        o.transform.localPosition = new Vector3(x, y, z);
        return o;
    }

    /// <summary>
    /// The Collider is added before T, so it is already on the object when T is added and its Awake
    /// runs.
    /// </summary>
    static T Solid<T>(string name, float x, float y, float z, Transform parent = null) where T : Component
    {
        var o = Obj(name, x, y, z, parent);
        o.AddComponent<Collider>();
        return o.AddComponent<T>();
    }

    static void MainMenu()
    {
        var menu = Obj("menu");
        menu.AddComponent<AudioSource>();
        var playBtn = Obj("playBtn");
        playBtn.AddComponent<playGame>();
        menu.AddComponent<gui>().playBtn = playBtn;
        Obj("loading").AddComponent<loading102>();
    }

    static void Credits()
    {
        var credits = Obj("credits");
        credits.AddComponent<GUIText>();
        // AddComponent has already run credsmain's Awake, so this setting is seen only from Start
        // on, in the next frame.
        credits.AddComponent<credsmain>().crawling = true;
    }

    static void Level1()
    {
        Obj("loading").AddComponent<loading102>();
        var click = new AudioClip { name = "click", length = 0.5f };
        // The pickups and the door stand along z in front of the player, who starts at (0, 1, 0):
        // sword at 5, key at 8, treasure at 11, door at 16.
        Solid<pickSword>("sword", 0, 1, 5).clip = click;
        Solid<pickupkeu22>("key", 0, 1, 8).clip = click;
        Solid<pickUp>("treasure1", 0, 1, 11).clip = click;
        var door = Solid<exit1>("door", 0, 1, 16);
        // The door's collider is a trigger, 3 wide, 3 high and 1 deep.
        door.GetComponent<Collider>().isTrigger = true;
        door.GetComponent<Collider>().size = new Vector3(3, 3, 1);
        door.gameObject.AddComponent<AudioSource>();
        door.theGuiObject = Text("locked", "The door is locked");

        var player = Obj("Player", 0, 1, 0);
        var cube = Obj("Cube Enemy", 21.9f, 2.38f, -6.2f);
        // Turned 180 degrees about y, the cube carries its children with it: dagger1's local (0.5,
        // 0, 0) comes out at world (21.40, 2.38, -6.20).
        cube.transform.rotation = Quaternion.Euler(0, 180, 0);
        cube.AddComponent<Renderer>();
        cube.AddComponent<AISimple>().Target = player.transform;
        Obj("skeletonNormal", 0, 0, 0, cube.transform).AddComponent<Animation>();
        var skeleton = Solid<skeletonAI>("skeleton", 0, 0, 0, cube.transform);
        skeleton.gameObject.AddComponent<AudioSource>();
        skeleton.animDie = new AnimationClip { name = "die", length = 1 };
        Obj("dagger1", 0.5f, 0, 0, cube.transform);

        var camera = Obj("Main Camera", 0, 0, 0, player.transform);
        camera.AddComponent<AudioSource>();
        var sword = Obj("Medieval Sward", 0.4f, -0.3f, 0.5f, camera.transform);
        sword.AddComponent<Animation>();
        sword.AddComponent<weaponSword01>();
        camera.AddComponent<MeleeSystem1>().sword = sword.transform;
        // This finds the pickup object named "sword", not the held "Medieval Sward" made above,
        // and hands it that held sword.
        GameObject.Find("sword").GetComponent<pickSword>().firstSword = sword;
        Obj("crosshair").AddComponent<GUITexture>();
        Obj("crouching").AddComponent<GUITexture>();
        // The tag is set before Player is added, so a lookup by the "Player" tag during Player's
        // Awake, which AddComponent runs, finds this object.
        player.tag = "Player";
        player.AddComponent<AudioSource>();
        player.AddComponent<ladder1>();
        var hero = player.AddComponent<Player>();
        // These fields are set after Player's Awake but before its Start.
        hero.sound = new AudioClip { name = "death", length = 1 };
        hero.mapMsg = Text("map", "Map: the door lies ahead, past the sword and the key");
        hero.invMsg = Text("inventory", "Inventory");
        hero.curWeapon = sword;
    }

    /// <summary>
    /// Disabled, so the engine leaves this text out of what is drawn until a script enables it.
    /// </summary>
    static GUIText Text(string name, string text)
    {
        var guiText = Obj(name).AddComponent<GUIText>();
        guiText.text = text;
        guiText.enabled = false;
        return guiText;
    }
}
