/*
 * Drives the main menu, the credits roll, the screen overlays and the cursor lock through
 * EngineHost. Click presses a drawn button by its label, Slider supplies the value the next slider
 * returns, and Drew looks for a label in EngineHost.Drawn. Scene builders register main_menu,
 * credits and level1, so the test can check what a button does by reading
 * Application.loadedLevelName. Timed effects are stepped with Frames and compared against alpha
 * and position values within a tolerance.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void J1_MainMenu()
    {
        GameObject playBtn = null;
        EngineHost.Scenes(("main_menu", () =>
        {
            playBtn = Obj("playBtn");
            playBtn.AddComponent<playGame>();
            var menu = Obj("menu");
            menu.AddComponent<AudioSource>();
            menu.AddComponent<gui>().playBtn = playBtn;
        }), ("credits", () => { }), ("level1", () => Obj("loading").AddComponent<loading102>()));
        Application.LoadLevel("main_menu");
        // Two frames pass before the first check. SETTINGS must be drawn, and the settings panel's
        // Volume label must not be.
        EngineHost.Frame();
        EngineHost.Frame();
        Assert.True(Drew("SETTINGS") && !Drew("Volume"));

        EngineHost.Click("SETTINGS");
        EngineHost.Frame();
        // Opening settings hides playBtn and replaces PLAY with the volume and graphics controls.
        Assert.False(playBtn.activeSelf);
        Assert.True(Drew("Volume") && Drew("Graphics") && Drew("Good") && !Drew("PLAY"));
        // PLAY is not drawn in this view, so clicking it changes neither the level nor the loading
        // flag.
        EngineHost.Click("PLAY");
        Assert.Equal("main_menu", Application.loadedLevelName);
        Assert.False(loading102.loading_on);
        EngineHost.Slider = 0.25f;
        EngineHost.Frame();
        Assert.Equal(0.25f, AudioListener.volume);
        EngineHost.Click(">");
        EngineHost.Frame();
        Assert.True(Drew("Beautiful"));
        // After three more right clicks the quality level is 5. Seven left clicks from there would
        // go below 0, and the level ends at 0.
        for (int i = 0; i < 3; i++) EngineHost.Click(">");
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        for (int i = 0; i < 7; i++) EngineHost.Click("<");
        Assert.Equal(0, QualitySettings.GetQualityLevel());

        EngineHost.Click("BACK");
        Assert.True(playBtn.activeSelf);
        // QUIT only sets EngineHost.QuitCalled, so the test goes on and CREDITS can still load its
        // scene.
        EngineHost.Click("QUIT");
        Assert.True(EngineHost.QuitCalled);
        EngineHost.Click("CREDITS");
        Assert.Equal("credits", Application.loadedLevelName);

        // A fresh load restores the main view, where PLAY loads level1. There, loading102 draws
        // its label for one frame only.
        Application.LoadLevel("main_menu");
        EngineHost.Frame();
        EngineHost.Click("PLAY");
        Assert.Equal("level1", Application.loadedLevelName);
        EngineHost.Frame();
        Assert.True(Drew("Loading..."));
        EngineHost.Frame();
        Assert.False(Drew("Loading..."));
    }

    [Fact]
    public void J2_CreditsRoll()
    {
        // credsmain shows carried-state statics. The test sets them first and expects them to be
        // reset when Escape returns to main_menu.
        EngineHost.Scenes(("main_menu", () => { }));
        var credits = Obj("credits");
        var text = credits.AddComponent<GUIText>();
        var roll = credits.AddComponent<credsmain>();
        Player.glory = 30;
        EngineHost.Frame();
        Assert.Contains("Thanks for playing!", text.text);
        Assert.False(Drew("Glory: 30"));

        Player.weapon = 1;
        exit1.havekey2 = exit3.havekey3 = 1;
        Player.goodie3 = true;
        Player.enemy1 = false;
        // Escape before crawling starts does not leave the scene. This frame draws the glory line,
        // and the weapon value is kept.
        EngineHost.Frame("escape");
        Assert.True(Drew("Glory: 30"));
        Assert.Equal(1, Player.weapon);
        Assert.Equal("", Application.loadedLevelName);

        roll.crawling = true;
        // After 140 crawling frames the text is at y 0.56 (within three decimals). The skip prompt
        // is still absent then, and it is drawn by frame 151.
        Frames(140);
        Assert.Equal(0.56f, credits.transform.position.y, 3);
        Assert.False(Drew("Press 'Esc' to skip"));
        Frames(11);
        Assert.True(Drew("Press 'Esc' to skip"));
        EngineHost.Frame("escape");
        Assert.Equal("main_menu", Application.loadedLevelName);
        // Leaving through Escape while crawling clears weapon and both key counters, sets goodie3
        // back to false and sets enemy1 back to true.
        Assert.Equal(0, Player.weapon + exit1.havekey2 + exit3.havekey3);
        Assert.False(Player.goodie3);
        Assert.True(Player.enemy1);
    }

    [Fact]
    public void J23_ScreenOverlays()
    {
        // fadeBlack draws its texture over the whole screen while GUI.color alpha rises. After 75
        // frames alpha is 1.48/3, and by 175 frames it is exactly 1.
        var black = Obj("black").AddComponent<fadeBlack>();
        black.theTexture = new Texture2D { name = "black" };
        Frames(75);
        Assert.Equal(1.48f / 3, GUI.color.a, 3);
        Assert.Contains(EngineHost.Drawn, d => d.text == "black" && d.rect.width == Screen.width && d.rect.height == Screen.height);
        Frames(100);
        Assert.Equal(1f, GUI.color.a);
        black.enabled = false;

        var fade = Obj("fade").AddComponent<fadeOut>();
        EngineHost.Frame();
        // fadeOut starts almost opaque (0.998 after one frame) and reaches 0 within 600 more
        // frames.
        Assert.Equal(0.998f, GUI.color.a, 4);
        Frames(600);
        Assert.Equal(0f, GUI.color.a);
        fade.enabled = false;
        Obj("warning").AddComponent<warning>();
        Frames(50);
        // warning's alpha is 0.8 after 50 frames.
        Assert.Equal(0.8f, GUI.color.a, 3);

        // The level1 builder adds its own loading102. With loading_on set, "Loading..." is drawn
        // for two frames after LoadLevel and is gone on the third.
        EngineHost.Scenes(("level1", () => Obj("loading").AddComponent<loading102>()));
        Obj("loading").AddComponent<loading102>();
        loading102.loading_on = true;
        Application.LoadLevel("level1");
        EngineHost.Frame();
        Assert.True(Drew("Loading..."));
        EngineHost.Frame();
        Assert.True(Drew("Loading..."));
        EngineHost.Frame();
        Assert.False(Drew("Loading..."));

        Obj("skin").AddComponent<readSkin>();
        EngineHost.Frame();
        // readSkin draws one button with the custom skin and one with the default skin in a single
        // frame.
        Assert.True(Drew("I am a re-Skinned Button") && Drew("This Button uses the default UnityGUI Skin"));
    }

    [Fact]
    public void J24_CursorLock()
    {
        // lockingcur locks the cursor on a plain frame and unlocks it on a Tab frame. A plain
        // frame locks it again, and a paused pauseMenu101 keeps it unlocked.
        var o = Obj("cursor");
        var pause = o.AddComponent<pauseMenu101>();
        o.AddComponent<lockingcur>();
        EngineHost.Frame();
        Assert.True(Screen.lockCursor);
        EngineHost.Frame("tab");
        Assert.False(Screen.lockCursor);
        EngineHost.Frame();
        Assert.True(Screen.lockCursor);
        pause.IsPaused = true;
        EngineHost.Frame();
        Assert.False(Screen.lockCursor);
    }
}
