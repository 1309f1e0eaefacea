using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty world and the scripts' statics as they were before any test ran,
/// and builds the objects its scripts look up by name.
/// </summary>
public abstract class SceneTest
{
    static readonly List<(FieldInfo field, object value)> statics = typeof(Player).Assembly.GetTypes()
        .Where(t => !t.ContainsGenericParameters)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToList();

    protected SceneTest()
    {
        EngineHost.Reset();
        foreach (var (field, value) in statics) field.SetValue(null, value);
    }

    protected static GameObject Obj(string name, float x = 0, float y = 0, float z = 0)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    /// A trigger box holding the script, with an AudioSource for the scripts that sound.
    protected static T Trigger<T>(string name, float x, float y = 0, float z = 0) where T : Component =>
        (T)Trigger(typeof(T), name, x, y, z);

    protected static Component Trigger(Type script, string name, float x, float y = 0, float z = 0)
    {
        var o = Obj(name, x, y, z);
        o.AddComponent<Collider>().isTrigger = true;
        o.AddComponent<AudioSource>();
        return o.AddComponent(script);
    }

    /// "Player", tagged Player, with a CharacterController as its collider.
    protected static GameObject PlayerObject(float x = 0, float y = 0, float z = 0)
    {
        var player = Obj("Player", x, y, z);
        player.tag = "Player";
        player.AddComponent<CharacterController>();
        player.AddComponent<AudioSource>();
        return player;
    }

    /// The player as the levels hold it: the Player script with its HUD, messages and held sword.
    protected static Player Hero(float x = 0, float y = 0, float z = 0)
    {
        var sword = Obj("Medieval Sward");
        sword.AddComponent<Animation>();
        Obj("crosshair").AddComponent<GUITexture>();
        Obj("crouching").AddComponent<GUITexture>();
        var hero = PlayerObject(x, y, z).AddComponent<Player>();
        hero.mapMsg = Message("map");
        hero.invMsg = Message("inventory");
        hero.curWeapon = sword;
        hero.sound = Clip("death");
        return hero;
    }

    /// "Cube Enemy" to "Cube Enemy5" with their AI scripts chasing the target, at x.
    protected static (AISimple, AI2Simple, AI3Simple, AI4Simple, AI5Simple) Enemies(Transform target, float x)
    {
        T Enemy<T>(string name) where T : Component
        {
            var o = Obj(name, x);
            o.AddComponent<Renderer>();
            var ai = o.AddComponent<T>();
            typeof(T).GetField("Target").SetValue(ai, target);
            return ai;
        }
        return (Enemy<AISimple>("Cube Enemy"), Enemy<AI2Simple>("Cube Enemy2"), Enemy<AI3Simple>("Cube Enemy3"),
            Enemy<AI4Simple>("Cube Enemy4"), Enemy<AI5Simple>("Cube Enemy5"));
    }

    /// The player with "Main Camera" as its child, picking with MeleeSystem1 along +z.
    protected static GameObject Picker()
    {
        var player = PlayerObject();
        var camera = Obj("Main Camera");
        camera.transform.parent = player.transform;
        camera.AddComponent<MeleeSystem1>();
        return player;
    }

    protected static T Pickup<T>(float z = 2) where T : Component => (T)Pickup(typeof(T), z);

    protected static Component Pickup(Type script, float z = 2)
    {
        var o = Obj("pickup", 0, 0, z);
        o.AddComponent<Collider>();
        var pickup = o.AddComponent(script);
        script.GetField("clip").SetValue(pickup, Clip("pickup"));
        return pickup;
    }

    protected static void Pick()
    {
        EngineHost.Frame("Interact");
        EngineHost.Frame();
    }

    protected static GUIText Message(string name = "message")
    {
        var text = Obj(name).AddComponent<GUIText>();
        text.text = name;
        text.enabled = false;
        return text;
    }

    protected static AudioClip Clip(string name, float length = 1f) => new AudioClip { name = name, length = length };

    protected static void Frames(int count, params string[] held)
    {
        for (int i = 0; i < count; i++) EngineHost.Frame(held);
    }

    /// Puts the object there and runs a frame, so triggers see it come or go.
    protected static void MoveTo(GameObject o, float x, float y = 0, float z = 0)
    {
        o.transform.position = new Vector3(x, y, z);
        EngineHost.Frame();
    }

    protected static bool Drew(string text) => EngineHost.Drawn.Any(d => d.text == text);
}
