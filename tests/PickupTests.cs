/*
 * Checks treasures, the lockpick, the sword and torch pickups, passages, and note and message
 * triggers. Pickups sit on +z in front of the Picker's camera, whose MeleeSystem1 is driven by
 * Pick: a frame with Interact, then an empty one. Trigger scripts are reached with MoveTo into
 * their boxes. Outcomes are read from Player and openDoor statics, from whether objects still
 * exist (a destroyed Unity object compares equal to null), from the "One shot audio" object and
 * from GUIText enabled flags.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PickupTests : SceneTest
{
    [Fact]
    public void J14_Treasures()
    {
        var player = Picker();
        // At z 3.6 nothing is picked: goodie1 stays false and the object remains.
        var far = Pickup<pickUp>(3.6f);
        Pick();
        Assert.False(Player.goodie1 || far == null);
        // It is removed so the loop's pickups at the default z 2 are the only ones in front.
        UnityEngine.Object.Destroy(far.gameObject);
        // Type i sets the static Player.goodie(i+1), which is read by reflection; for i 0 that is
        // goodie1.
        var types = new[] { typeof(pickUp), typeof(pickup2_101), typeof(puckup3_101), typeof(pickup4_101), typeof(pickup5_101), typeof(pickup6_101), typeof(pickup7) };
        for (int i = 0; i < types.Length; i++)
        {
            var pickup = Pickup(types[i]);
            Pick();
            Assert.True(pickup == null);
            Assert.True((bool)typeof(Player).GetField("goodie" + (i + 1)).GetValue(null));
            // Each pick plays its clip on a one-shot object at the same fixed position.
            var sound = GameObject.Find("One shot audio");
            Assert.Equal(new Vector3(-7.1f, 0.88f, 92.86f), sound.transform.position);
            Assert.True(sound.audio.isPlaying);
        }

        Frames(60);
        Trigger<treasure>("treasure", 10).clip = Clip("coins");
        var chest = Trigger<treasure2>("treasure2", 20);
        chest.clip = Clip("chest");
        // treasure removes itself on entry and plays at its own fixed point. treasure2 is gone in
        // the frame of entry, and its one-shot object carries the chest clip.
        MoveTo(player, 10);
        EngineHost.Frame();
        Assert.True(GameObject.Find("treasure") == null);
        Assert.Equal(new Vector3(-20.5f, 2.98f, 12.8f), GameObject.Find("One shot audio").transform.position);
        Frames(60);
        MoveTo(player, 20);
        Assert.True(chest == null && GameObject.Find("One shot audio").audio.clip.name == "chest");
    }

    [Fact]
    public void J16_Lockpick()
    {
        var player = Picker();
        var lockpick = Obj("lockpick", 50).AddComponent<Renderer>();
        var pickup = Pickup<pickUplockpick>();
        Pick();
        // pickUplockpick sets openDoor.havekey to 1 and disables the renderer of the object named
        // lockpick.
        Assert.Equal(1, openDoor.havekey);
        Assert.False(lockpick.enabled);
        Assert.True(pickup == null);

        openDoor.havekey = 0;
        Trigger<takelockpick1>("takelockpick1", 10).clip = Clip("lockpick");
        // takelockpick1 acts on entry alone, giving the key again and removing its own object.
        MoveTo(player, 10);
        EngineHost.Frame();
        Assert.Equal(1, openDoor.havekey);
        Assert.True(GameObject.Find("takelockpick1") == null);

        var take = Trigger<takelockpick>("takelockpick", 20);
        // takelockpick needs E. After a plain frame inside it still exists, and the "e" frame plus
        // one more remove it.
        MoveTo(player, 20);
        EngineHost.Frame();
        Assert.True(take != null);
        EngineHost.Frame("e");
        EngineHost.Frame();
        Assert.True(take == null);

        var message = Trigger<lockpickmessage>("lockpickmessage", 30);
        message.theGuiObject = Message();
        message.displayTime = 1;
        // With displayTime 1, lockpickmessage is showing after 30 frames inside. After leaving and
        // re-entering it is still on 40 frames later, and it is off by 20 frames after that.
        MoveTo(player, 30);
        Frames(30);
        Assert.True(message.theGuiObject.enabled);
        MoveTo(player, 0);
        MoveTo(player, 30);
        Frames(40);
        Assert.True(message.theGuiObject.enabled);
        Frames(20);
        Assert.False(message.theGuiObject.enabled);

        var got = Trigger<lpgot>("lpgot", 40);
        got.theGuiObject = Message();
        got.displayTime = 1;
        // lpgot shows its message on entry, hides it within 60 frames and removes its own object.
        MoveTo(player, 40);
        Assert.True(got.theGuiObject.enabled);
        Frames(60);
        Assert.False(got.theGuiObject.enabled);
        Assert.True(got == null);
    }

    [Fact]
    public void J17_SwordAndTorchPickup()
    {
        var player = Picker();
        // pickSword sets weapon to 1, activates firstSword and destroys the pickup.
        var sword = Pickup<pickSword>();
        sword.firstSword = Obj("held sword");
        sword.firstSword.SetActive(false);
        Pick();
        Assert.Equal(1, Player.weapon);
        Assert.True(sword.firstSword.activeSelf);
        Assert.True(sword == null);

        // The torch child starts at 5,5,5. gettorch moves it to the same local offset that
        // PlayerTests expects after a death reload, sets item to 1, hides the message and removes
        // itself.
        var torch = Obj("Torch", 5, 5, 5);
        torch.transform.parent = player.transform;
        var pickup = Trigger<gettorch>("torch pickup", 10);
        pickup.theGuiObject = Message();
        pickup.theGuiObject.enabled = true;
        MoveTo(player, 10);
        EngineHost.Frame();
        Assert.Equal(new Vector3(-0.5918391f, -0.5420618f, 0.7925932f), torch.transform.localPosition);
        Assert.Equal(1, Player.item);
        Assert.False(pickup.theGuiObject.enabled);
        Assert.True(pickup == null);
    }

    [Fact]
    public void J18_Passages()
    {
        var player = PlayerObject();
        // Each row gives a script type, the prompt it must draw and the expected destination. Null
        // means the player stays at the entry point, and the passage must play its sound or show
        // its message instead.
        var passages = new (Type type, string prompt, Vector3? to)[]
        {
            (typeof(exit1_2), "Press 'E' to interact", new Vector3(21.9f, 2.38f, -8.9f)),
            (typeof(exit1_3), "Press 'E' to interact", null),
            (typeof(exit2_1), "Press 'E' to interact", new Vector3(24.3f, 2, 87)),
            (typeof(exit2_2), "Press 'E' to interact", new Vector3(-24, 2, -13.5f)),
            (typeof(exit3_4), "Press 'E' to interact", null),
            (typeof(enterYonnels), "Press 'E' to enter", new Vector3(24, 1.7f, 93.4f)),
            (typeof(exitYonnels), "Press 'E' to enter", new Vector3(-23, 1.8f, 12.9f)),
        };
        GUIText shown = null;
        for (int i = 0; i < passages.Length; i++)
        {
            // Passages are placed 10 apart along x at y 500, so each MoveTo enters only the new
            // one.
            var script = Trigger(passages[i].type, "passage", i * 10, 500);
            var passage = script.gameObject;
            var message = Message();
            // Only scripts with a public theGuiObject field get the message; the null-conditional
            // skips the others.
            script.GetType().GetField("theGuiObject")?.SetValue(script, message);
            MoveTo(player, i * 10, 500);
            Assert.True(Drew(passages[i].prompt));
            EngineHost.Frame("e");
            // With no destination, the expected position is the entry point: i*10 on x and 500 on
            // y.
            Assert.Equal(passages[i].to ?? new Vector3(i * 10, 500, 0), player.transform.position);
            if (passages[i].to == null) Assert.True(passage.audio.isPlaying || message.enabled);
            if (message.enabled) shown = message;
        }
        // The last message seen enabled must be disabled again by the end of the loop.
        Assert.False(shown.enabled);
    }

    [Fact]
    public void J21_NotesAndMessages()
    {
        var player = PlayerObject();
        // On E, paper1 shows the note and its text and gives 15 glory. A plain frame hides the
        // note but keeps the text. Pressing E again shows the note with no more glory, and leaving
        // hides both.
        var paper = Trigger<paper1>("paper", 10);
        paper.theGuiObject = Obj("note").AddComponent<GUITexture>();
        paper.theGuiText = Message("note text");
        MoveTo(player, 10);
        EngineHost.Frame("e");
        Assert.True(paper.theGuiObject.enabled && paper.theGuiText.enabled);
        Assert.Equal(15, Player.glory);
        EngineHost.Frame();
        Assert.False(paper.theGuiObject.enabled);
        Assert.True(paper.theGuiText.enabled);
        EngineHost.Frame("e");
        Assert.True(paper.theGuiObject.enabled);
        Assert.Equal(15, Player.glory);
        MoveTo(player, 0);
        Assert.False(paper.theGuiObject.enabled || paper.theGuiText.enabled);

        // locked plays its sound and shows its message on E. Moving into jammed hides locked's
        // message.
        var locked = Trigger<locked>("locked", 20);
        locked.theGuiObject = Message("locked");
        var jammed = Trigger<jammed>("jammed", 30);
        jammed.theGuiObject = Message("jammed");
        MoveTo(player, 20);
        EngineHost.Frame("e");
        Assert.True(locked.theGuiObject.enabled && locked.audio.isPlaying);
        MoveTo(player, 30);
        Assert.False(locked.theGuiObject.enabled);
        EngineHost.Frame("e");
        Assert.True(jammed.theGuiObject.enabled);
        MoveTo(player, 0);
        Assert.False(jammed.theGuiObject.enabled);

        // cantGo and notorch show on entry alone and hide when the player leaves.
        var cantGo = Trigger<cantGo>("cantGo", 40);
        cantGo.theGuiObject = Message("cantGo");
        var notorch = Trigger<notorch>("notorch", 50);
        notorch.theGuiObject = Message("notorch");
        MoveTo(player, 40);
        Assert.True(cantGo.theGuiObject.enabled);
        MoveTo(player, 50);
        Assert.False(cantGo.theGuiObject.enabled);
        Assert.True(notorch.theGuiObject.enabled);
        MoveTo(player, 0);
        Assert.False(notorch.theGuiObject.enabled);
    }
}
