using UnityEngine;
using Xunit;

public class KeysAndDoorsTests : SceneTest
{
    [Fact]
    public void J15_KeysAndLockedDoors()
    {
        var player = PlayerObject();
        var camera = Obj("Main Camera");
        camera.transform.parent = player.transform;
        camera.AddComponent<MeleeSystem1>();
        var key = Obj("key", 0, 0, 2);
        key.AddComponent<Collider>();
        key.AddComponent<pickupkeu22>().clip = Clip("key");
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

        EngineHost.Frame("Interact");
        EngineHost.Frame();
        Assert.True(key == null);
        Assert.Equal(1, exit1.havekey2);
        MoveTo(player, 10);
        EngineHost.Frame("e");
        Assert.Equal(new Vector3(21.9f, 2.38f, -11.2f), player.transform.position);
    }
}
