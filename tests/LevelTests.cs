/*
 * Checks the level-change and spawn-code triggers. Scenes are registered with EngineHost.Scenes as
 * builder callbacks. The player is moved into each trigger box with MoveTo, which runs one frame,
 * and an "e" frame follows where a trigger needs the interact key. The assertions then read
 * Player.spawn, Player.glory and Application.loadedLevelName, statics that SceneTest restores
 * before every test.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void J19_LevelChangesAndSpawnCodes()
    {
        EngineHost.Scenes(
            ("level1", () =>
            {
                Hero();
                // Message() returns a disabled GUIText, so the trigger's message starts hidden.
                Trigger<nullSpawn>("nullSpawn", 10).theGuiObject = Message();
                Trigger<prev>("prev", 20);
                Trigger<exit3to1>("exit3to1", 30);
                Trigger<next>("next", 40);
            }),
            ("level2", () =>
            {
                Obj("Torch");
                Hero();
                var label = Obj("label");
                label.AddComponent<GUIText>();
                label.AddComponent<showLevel>();
                Trigger<enterDungeon1>("enterDungeon1", 10);
            }),
            ("dungeon101", () => Hero()));
        // The builders run only when a scene loads, so nothing exists before LoadLevel; the next
        // Frame runs the new scene once before the player is looked up.
        Application.LoadLevel("level1");
        EngineHost.Frame();
        var player = GameObject.Find("Player");
        MoveTo(player, 10);
        // nullSpawn acts only when E is pressed inside its box; the test expects 50 glory and a
        // hidden crosshair and health bar.
        EngineHost.Frame("e");
        Assert.Equal(50, Player.glory);
        Assert.False(GameObject.Find("crosshair").guiTexture.enabled);
        Assert.False(player.GetComponent<Player>().healthBar);
        // prev sets spawn code 2 on entry alone, while exit3to1 at x 30 sets 5 only after the "e"
        // frame.
        MoveTo(player, 20);
        Assert.Equal(2, Player.spawn);
        MoveTo(player, 30);
        EngineHost.Frame("e");
        Assert.Equal(5, Player.spawn);

        // Entering next loads level2 in that same frame, so the name is checked before the
        // following Frame runs the rebuilt scene.
        MoveTo(player, 40);
        Assert.Equal("level2", Application.loadedLevelName);
        EngineHost.Frame();
        // The old Player belonged to level1, so it is found again in level2.
        player = GameObject.Find("Player");
        Assert.Equal(new Vector3(21.8f, 2.15f, -23.1f), player.transform.position);
        // The spawn code reads 0 again after this load.
        Assert.Equal(0, Player.spawn);
        Assert.Equal("level2", GameObject.Find("label").guiText.text);
        MoveTo(player, 10);
        EngineHost.Frame("e");
        Assert.Equal("dungeon101", Application.loadedLevelName);
    }

    [Fact]
    public void Spawn_triggers_need_the_player_and_e_inside_and_the_codes_apply_on_load()
    {
        EngineHost.Scenes(("level1", () => { }), ("credits", () => { }));
        var player = PlayerObject();
        var stranger = Obj("stranger", 60);
        stranger.AddComponent<Collider>();
        Trigger<exit2>("exit2", 10);
        Trigger<prev2>("prev2", 20);
        Trigger<exit4to3>("exit4to3", 30);
        Trigger<to_dung>("to_dung", 40);
        Trigger<toCRedits>("toCRedits", 60);
        Obj("demoEnd").AddComponent<demoEnd>();
        EngineHost.Frame();
        EngineHost.Frame("e");
        Assert.Equal("", Application.loadedLevelName);
        Assert.Equal(0, Player.spawn);
        MoveTo(player, 10);
        Assert.Equal(4, Player.spawn);
        MoveTo(player, 20);
        Assert.Equal(3, Player.spawn);
        MoveTo(player, 30);
        EngineHost.Frame("e");
        Assert.Equal(7, Player.spawn);
        MoveTo(player, 40);
        Assert.Equal(0, Player.spawn);
        GameObject.Find("demoEnd").SendMessage("endDemo");
        EngineHost.Frame();
        Assert.Equal("credits", Application.loadedLevelName);

        Obj("playerSpawn").AddComponent<playerSpawn>();
        var hero = Hero(0, 1);
        playerSpawn.spawnPoint = 3;
        EngineHost.Frame();
        Assert.Equal(new Vector3(-22.5f, 3.3f, 3.5f), hero.transform.position);
        Assert.Equal(0, playerSpawn.spawnPoint);

        Trigger<toCRedits>("toCRedits", 60);
        MoveTo(hero.gameObject, 60);
        EngineHost.Frame();
        Assert.Equal(50, Player.glory);
        Assert.True(GameObject.Find("Player") == null);
    }
}
