/*
 * Checks the key pickups and the locked doors that read the static key fields those pickups set. A
 * door without its key shows its message, plays a sound and leaves the player where they stand.
 * With the key, pressing e moves the player to the door's fixed destination.
 */
using UnityEngine;
using Xunit;

public class KeysAndDoorsTests : SceneTest
{
    [Fact]
    public void J15_KeysAndLockedDoors()
    {
        var player = Picker();
        var key = Pickup<pickupkeu22>();
        // theGuiObject is the locked message, shown while the player stands in the zone without
        // the key.
        var door = Trigger<exit1>("door", 10);
        door.theGuiObject = Message("locked");
        EngineHost.Frame();

        MoveTo(player, 10);
        EngineHost.Frame("e");
        Assert.True(door.theGuiObject.enabled);
        Assert.True(door.audio.isPlaying);
        Assert.Equal(new Vector3(10, 0, 0), player.transform.position);
        MoveTo(player, 0);
        Assert.False(door.theGuiObject.enabled);

        // Picking up the key destroys it and sets the static exit1.havekey2 to 1, which the door
        // reads on the next e.
        Pick();
        Assert.True(key == null);
        Assert.Equal(1, exit1.havekey2);
        MoveTo(player, 10);
        EngineHost.Frame("e");
        Assert.Equal(new Vector3(21.9f, 2.38f, -11.2f), player.transform.position);
    }

    [Fact]
    public void Other_keys_open_their_doors_and_a_held_key_removes_its_pickup()
    {
        var player = Picker();
        exit1.havekey2 = 1;
        var taken = Pickup<pickupkeu22>(5);
        var key2 = Pickup<pickupKey2>();
        Pick();
        Assert.True(taken == null && key2 == null);
        Assert.Equal((6, 1), (Player.spawn, exit3.havekey3));
        // Key 3 is now held, so a fresh pickupKey2 removes itself within two frames without being
        // picked.
        var again = Pickup<pickupKey2>();
        EngineHost.Frame();
        EngineHost.Frame();
        Assert.True(again == null);

        Trigger<exit3>("exit3", 100).theGuiObject = Message();
        MoveTo(player, 100);
        EngineHost.Frame("e");
        Assert.Equal(new Vector3(-56, 40, -22), player.transform.position);
        Trigger<exit3to3>("exit3to3", 110).theGuiObject = Message();
        MoveTo(player, 110);
        EngineHost.Frame("e");
        Assert.Equal(new Vector3(-40, 40, -22), player.transform.position);

        // exit4 stays locked until puckUpKey3 sets exit4.havekey4; after that, the same e moves
        // the player.
        var door4 = Trigger<exit4>("exit4", 120);
        door4.theGuiObject = Message();
        MoveTo(player, 120);
        EngineHost.Frame("e");
        Assert.True(door4.theGuiObject.enabled && door4.audio.isPlaying);
        MoveTo(player, 0);
        Assert.False(door4.theGuiObject.enabled);
        Pickup<puckUpKey3>();
        Pick();
        Assert.Equal(1, exit4.havekey4);
        MoveTo(player, 120);
        EngineHost.Frame("e");
        Assert.Equal(new Vector3(26.3f, 2.35f, 30.3f), player.transform.position);
        Trigger<ext5>("ext5", 130).theGuiObject = Message();
        MoveTo(player, 130);
        EngineHost.Frame("e");
        Assert.Equal(new Vector3(26.3f, 2.35f, 27.3f), player.transform.position);
    }
}
