/*
 * Plays through the dungeon's scripted set pieces. Each is built from named props and trigger
 * zones at fixed x positions, which MoveTo walks the player into. Prop gives an object an
 * Animation and an AudioSource for the scripts to play on, so the assertions can read which clip
 * or sound is running. J13 runs the boss fight from the trap to the beholder's removal. J20 covers
 * the chest, the levers and the doors, and J22 the rock fall, the bones, the beast and the sound
 * events.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DungeonTests : SceneTest
{
    static GameObject Prop(string name, float x = 0)
    {
        var o = Obj(name, x);
        o.AddComponent<Animation>();
        o.AddComponent<AudioSource>();
        return o;
    }

    [Fact]
    public void J13_BossFight()
    {
        var player = PlayerObject();
        var (_, _, ai3, ai4, ai5) = Enemies(player.transform, 100);
        var ambient = Prop("_Ambient").audio;
        var battle = Prop("_Battle").audio;
        var ceiling = Prop("ceiling-dung2");
        // The trap, the fountain and the five crystals sit at x 10, 20 and 40 to 48 (two apart),
        // so each MoveTo reaches exactly one of them.
        var trap = Trigger<activateTrap>("startBattle", 10);
        var fountain = Trigger<fountainScript>("fountain", 20);
        var crystals = new[] { typeof(crystal1), typeof(crystal2), typeof(crystal3), typeof(crystal4), typeof(crystal5) }
            .Select((type, i) =>
            {
                var crystal = Obj("crystal", 40 + i * 2);
                crystal.AddComponent<Collider>();
                crystal.AddComponent<AudioSource>();
                var script = crystal.AddComponent(type);
                type.GetField("clip").SetValue(script, Clip("shatter"));
                return script;
            }).ToArray();
        ambient.Play();
        // Entering the trap before any BeholderBoss exists leaves it unsprung. Once the boss is
        // added, one more frame with the player still inside springs it.
        MoveTo(player, 10);
        EngineHost.Frame();
        Assert.True(trap.notTrapped);

        var beholder = Obj("BeholderBoss", 0, 0, 30).AddComponent<beholderAI>();
        beholder.Target = player.transform;
        beholder.Fountain = fountain.gameObject;
        beholder.animDie = new AnimationClip { name = "die", length = 2 };
        var boss = Prop("Boss");
        // Boss is a child of the beholder, so destroying the beholder removes it as well.
        boss.transform.parent = beholder.transform;
        EngineHost.Frame();
        Assert.False(trap.notTrapped);
        // Springing the trap also turns off the other enemies' aggro and movement, lowers the
        // ceiling, swaps ambient music for battle music and draws the summon text.
        Assert.False(ai3.aggro || ai4.aggro || ai5.aggro || ai3.shouldMove);
        Assert.True(ceiling.animation.IsPlaying("ceiling2-down"));
        Assert.True(battle.isPlaying && boss.audio.isPlaying && !ambient.isPlaying);
        Assert.True(Drew("SUMMONED BEHOLDER \n "));

        // The fountain heals only below full health, and only once. At 100 nothing happens, 40
        // goes to 100, and a later press at 50 leaves 50.
        MoveTo(player, 20);
        Player.playerHealth = 100;
        EngineHost.Frame("e");
        Assert.False(fountain.healed);
        EngineHost.Frame();
        Player.playerHealth = 40;
        EngineHost.Frame("e");
        Assert.Equal(100, Player.playerHealth);
        Player.playerHealth = 50;
        EngineHost.Frame();
        EngineHost.Frame("e");
        Assert.Equal(50, Player.playerHealth);

        // Ten hits of 25 break the first crystal, yet the beholder keeps 2000, so one crystal
        // alone does not hurt it.
        for (int i = 0; i < 10; i++) crystals[0].SendMessage("ApplyDamage", 25);
        EngineHost.Frame();
        Assert.True(crystals[0] == null);
        Assert.Equal(2000, beholder.health);
        // The player walks back into the trap before the other four break. The last break kills
        // the beholder and undoes every battle effect.
        MoveTo(player, 10);
        for (int i = 0; i < 10; i++)
            foreach (var crystal in crystals.Skip(1)) crystal.SendMessage("ApplyDamage", 25);
        EngineHost.Frame();
        Assert.Equal(0, beholder.health);
        Assert.True(boss.animation.IsPlaying("die"));
        Assert.True(ambient.isPlaying && !battle.isPlaying && !boss.audio.isPlaying);
        Assert.True(ceiling.animation.IsPlaying("ceiling2-up"));
        Assert.True(ai3.aggro && ai4.aggro && ai5.aggro && trap.notTrapped);
        Assert.False(fountain.healed);
        Assert.Equal(50, Player.glory);
        // Glory stays at 50 after the boss is removed, so the reward is not paid a second time.
        // The trap, ceiling and music stay as the fight left them.
        Frames(100);
        Assert.True(beholder == null && boss == null);
        Assert.Equal(50, Player.glory);
        Assert.True(trap.notTrapped && ceiling.animation.IsPlaying("ceiling2-up"));
        Assert.True(ambient.isPlaying && !battle.isPlaying && !Drew("SUMMONED BEHOLDER \n "));
    }

    [Fact]
    public void J20_InteractiveProps()
    {
        var player = PlayerObject();
        var chest = Trigger<openChest>("chest", 10);
        chest.gameObject.AddComponent<Animation>();
        // Walking into the chest zone and out again without pressing e plays no sound and no close
        // clip. Once e has opened the chest, leaving plays closeChest.
        MoveTo(player, 10);
        MoveTo(player, 0);
        Assert.False(chest.audio.isPlaying || chest.animation.IsPlaying("closeChest"));
        MoveTo(player, 10);
        EngineHost.Frame("e");
        Assert.True(chest.animation.IsPlaying("openChest"));
        MoveTo(player, 0);
        Assert.True(chest.animation.IsPlaying("closeChest"));

        // lever1 raises the ceiling once: after that clip is stopped, a second e does not replay
        // it.
        var lever = Prop("Lever01").animation;
        var ceiling = Prop("ceiling-dung").animation;
        Trigger<lever1>("lever1", 20);
        MoveTo(player, 20);
        EngineHost.Frame("e");
        Assert.True(lever.IsPlaying("lever1down") && ceiling.IsPlaying("ceiling-up"));
        ceiling.Stop("ceiling-up");
        EngineHost.Frame();
        EngineHost.Frame("e");
        Assert.False(ceiling.IsPlaying("ceiling-up"));

        // lever2 toggles. The first e lowers the lever, drops ceiling 1 and raises ceiling 2; the
        // second e reverses all three.
        var ceiling1 = Prop("ceiling102_1").animation;
        var ceiling2 = Prop("ceiling102_2").animation;
        Trigger<lever2>("lever2", 30);
        MoveTo(player, 30);
        EngineHost.Frame("e");
        Assert.True(lever.IsPlaying("lever2down") && ceiling1.IsPlaying("ceiling102_1down") && ceiling2.IsPlaying("ceiling102_2up"));
        EngineHost.Frame();
        EngineHost.Frame("e");
        Assert.True(lever.IsPlaying("lever2up") && ceiling1.IsPlaying("ceiling102_1up") && ceiling2.IsPlaying("ceiling102_2down"));

        var left = Prop("GameObjectDungeonDoorL").animation;
        var right = Prop("GameObjectDungeonDoorR").animation;
        var entrance = Prop("DungeonEntrance").audio;
        // Entering the door zone plays its sound. e opens both doors once, and after the clip is
        // stopped a second e does not reopen them.
        var doors = Trigger<dungeonTriggerScript>("doors", 40);
        MoveTo(player, 40);
        Assert.True(doors.audio.isPlaying);
        EngineHost.Frame("e");
        Assert.True(left.IsPlaying("ddoorl") && right.IsPlaying("ddoorr") && entrance.isPlaying);
        left.Stop("ddoorl");
        EngineHost.Frame();
        EngineHost.Frame("e");
        Assert.False(left.IsPlaying("ddoorl"));
    }

    [Fact]
    public void J22_SceneEffects()
    {
        var player = PlayerObject();
        var camera = Prop("Main Camera").animation;
        var rocks = Prop("_rocks").audio;
        var fall = Obj("fall").AddComponent<ParticleSystem>();
        // Without key 3 the rock fall does not start. After the player leaves, exit3.havekey3 is
        // set and the player re-enters, which shakes the camera, plays the rock sound and starts
        // the particles.
        Trigger<rocks1>("rocks1", 10);
        MoveTo(player, 10);
        Assert.False(camera.IsPlaying("rocks-vertical") || rocks.isPlaying || fall.isPlaying);
        MoveTo(player, 0);
        exit3.havekey3 = 1;
        MoveTo(player, 10);
        Assert.True(camera.IsPlaying("rocks-vertical") && rocks.isPlaying && fall.isPlaying);

        // deleteBones reacts only to the player: a stranger with a box leaves the bones in place.
        var bones = Obj("skeletonBones");
        var stranger = Obj("stranger");
        stranger.AddComponent<Collider>();
        Trigger<deleteBones>("deleteBones", 20);
        MoveTo(stranger, 20);
        Assert.True(bones != null);
        MoveTo(player, 20);
        Assert.True(bones == null);

        var beast = Prop("beast");
        beast.AddComponent<howl>();
        beast.AddComponent<ready>();
        beast.AddComponent<sitCor>();
        var roarClip = beast.AddComponent<roar>().clip = Clip("roar");
        // One frame lets the beast's scripts set gethit to loop at speed 1.05, set the loop modes
        // and start the waiting clip.
        EngineHost.Frame();
        Assert.Equal((WrapMode.Loop, 1.05f), (beast.animation["gethit"].wrapMode, beast.animation["gethit"].speed));
        Assert.True(beast.animation.IsPlaying("waitingforbattle"));
        Assert.Equal(WrapMode.Loop, beast.animation["waitingforbattle"].wrapMode);
        Assert.Equal(WrapMode.Loop, beast.animation["sit_idle"].wrapMode);
        beast.SendMessage("Roar");
        Assert.True(beast.audio.isPlaying && beast.audio.clip == roarClip);

        var falling = Prop("falling").audio;
        var breath = Prop("GameObject").audio;
        var ceiling = Prop("ceiling102_1").audio;
        breath.Play();
        ceiling.Play();
        var events = Prop("events");
        events.AddComponent<stopBreath>();
        events.AddComponent<ceiling2>();
        // StopBreath stops the sound on "GameObject" and starts the falling sound. stopCeiling
        // stops the ceiling sound and plays the one on events.
        events.SendMessage("StopBreath");
        Assert.True(falling.isPlaying && !breath.isPlaying);
        events.SendMessage("stopCeiling");
        Assert.True(!ceiling.isPlaying && events.audio.isPlaying);
    }
}
