/*
 * Checks the Player script's HUD keys and what a death reloads. Hero builds the player with its
 * crosshair, crouch icon, map and inventory messages and the sword "Medieval Sward". Keys are
 * pressed through EngineHost.Frame, and results are read from Player statics, GUITexture flags and
 * objects found by name.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    [Fact]
    public void J3_HudAndKeys()
    {
        Player.weapon = 1;
        var hero = Hero();
        EngineHost.Frame();
        // The " 100" label is matched exactly, leading space included.
        Assert.True(Drew(" 100"));
        EngineHost.Frame("m", "i");
        Assert.True(hero.mapMsg.enabled && hero.invMsg.enabled);
        EngineHost.Frame();
        Assert.False(hero.mapMsg.enabled || hero.invMsg.enabled);

        // R switches weapon between 1 and 0 and the sword's active state with it. An empty frame
        // separates the two presses.
        EngineHost.Frame("r");
        Assert.Equal(0, Player.weapon);
        Assert.False(hero.curWeapon.activeSelf);
        EngineHost.Frame();
        EngineHost.Frame("r");
        Assert.Equal(1, Player.weapon);
        Assert.True(hero.curWeapon.activeSelf);

        var crosshair = GameObject.Find("crosshair").guiTexture;
        var crouching = GameObject.Find("crouching").guiTexture;
        // Left alt with z hides the crosshair, the crouch icon, the health bar and the " 100"
        // label. Left alt alone, then left alt with z, shows them all again.
        EngineHost.Frame("left alt", "z");
        Assert.False(crosshair.enabled || crouching.enabled || hero.healthBar);
        Assert.False(Drew(" 100"));
        EngineHost.Frame("left alt");
        EngineHost.Frame("left alt", "z");
        Assert.True(crosshair.enabled && crouching.enabled && hero.healthBar);
    }

    [Fact]
    public void J4_DeathAndCarriedState()
    {
        System.Action level = () =>
        {
            foreach (var name in new[] { "treasure1", "treasure2", "Cube Enemy", "Cube Enemy2", "Torch", "Torch2", "lockpick" }) Obj(name);
            Hero();
        };
        EngineHost.Scenes(("level1", level), ("level2", level));
        Application.LoadLevel("level1");
        EngineHost.Frame();
        EngineHost.Frame();
        var source = GameObject.Find("Player").audio;
        Player.goodie1 = true;
        Player.enemy2 = false;
        Player.item = 1;
        Player.glory = 300;
        Player.playerHealth = 40;

        // Moving to y -12 kills the player: health is 0 and the death sound plays. The next frame
        // reloads level1 with health 100.
        MoveTo(GameObject.Find("Player"), 0, -12);
        Assert.True(source.isPlaying);
        Assert.Equal(0, Player.playerHealth);
        EngineHost.Frame();
        Assert.Equal("level1", Application.loadedLevelName);
        Assert.Equal(100, Player.playerHealth);
        // After the reload, treasure1, Cube Enemy2, the sword, Torch2 and lockpick are gone, while
        // treasure2 and Cube Enemy stay. The torch is at the hand offset, and glory has dropped
        // from 300 to 240.
        Assert.True(GameObject.Find("treasure1") == null && GameObject.Find("treasure2") != null);
        Assert.True(GameObject.Find("Cube Enemy2") == null && GameObject.Find("Cube Enemy") != null);
        Assert.True(GameObject.Find("Medieval Sward") == null);
        Assert.True(GameObject.Find("Torch2") == null && GameObject.Find("lockpick") == null);
        Assert.Equal(new Vector3(-0.5918391f, -0.5420618f, 0.7925932f), GameObject.Find("Torch").transform.localPosition);
        Assert.Equal(240, Player.glory);

        Player.item = 0;
        Application.LoadLevel("level2");
        EngineHost.Frame();
        EngineHost.Frame();
        Assert.True(GameObject.Find("Torch") == null);
        // In level2 with item 0 the torch is removed, and y 5.1 already brings health to 0.
        MoveTo(GameObject.Find("Player"), 0, 5.1f);
        Assert.Equal(0, Player.playerHealth);

        // Spawn 6 lies above maxFlyDistance: after that death the reload keeps the scene's start.
        Player.spawn = 6;
        // Two frames cover the death and the reload. Health is back to 100 and spawn is reset to
        // 0.
        Frames(2);
        Assert.Equal((100, 0), (Player.playerHealth, Player.spawn));
        Assert.Equal(new Vector3(0, 0, 0), GameObject.Find("Player").transform.position);
    }
}
