/*
 * Exercises the movement scripts: sprinting, crouching and stamina in sprintingS, ladders and walk
 * speed, step and jump sounds, and swimming and underwater rendering. Each test builds a player
 * with PlayerObject and adds the script under test along with the objects it looks up by name. It
 * then presses keys through EngineHost.Frame and reads speeds, positions, audio state or
 * RenderSettings. A key passed to Frame is held for that frame only, so the next Frame without it
 * acts as its release.
 */
using UnityEngine;
using Xunit;

public class MovementTests : SceneTest
{
    [Fact]
    public void J5_SprintCrouchStamina()
    {
        sprintingS sprint = null;
        EngineHost.Scenes(("level2", () =>
        {
            var player = PlayerObject(0, 5);
            player.AddComponent<CharacterMotor>();
            sprint = player.AddComponent<sprintingS>();
            sprint.sprintBreath = Obj("breath").AddComponent<AudioSource>();
            sprint.crIcon = Obj("crouch icon");
            sprint.crIcon.SetActive(false);
            Obj("Torch").AddComponent<Animation>();
            // The five enemies are looked up by name later, when crouching changes their look and
            // attack ranges.
            Enemies(player.transform, 100);
        }));
        Application.LoadLevel("level2");
        EngineHost.Frame();
        EngineHost.Frame();
        var motor = sprint.GetComponent<CharacterMotor>();
        var ctrl = sprint.GetComponent<CharacterController>();
        // Before any key is pressed, the forward cap is 4.5.
        Assert.Equal(4.5f, motor.movement.maxForwardSpeed);

        sprint.sprintBreath.Play();
        // Thirty frames of W with left shift raise the cap to 6, while stamina falls only to 99.8.
        Frames(30, "w", "left shift");
        Assert.Equal(6f, motor.movement.maxForwardSpeed);
        Assert.Equal(99.8f, sprint.playerStamina, 3);
        EngineHost.Frame();
        // The breath sound stops on the first frame without the sprint keys.
        Assert.False(sprint.sprintBreath.isPlaying);
        float stamina = sprint.playerStamina;
        Frames(50);
        // Standing still for 50 frames leaves stamina unchanged.
        Assert.Equal(stamina, sprint.playerStamina);
        ctrl.isGrounded = false;
        // Right shift while not grounded does not sprint, so the cap stays 4.5.
        EngineHost.Frame("right shift");
        Assert.Equal(4.5f, motor.movement.maxForwardSpeed);
        ctrl.isGrounded = true;

        // Holding left ctrl crouches: the cap is 2.5, the controller height lies between 1.01 and
        // 1.99, jumping is off and the crouch icon shows.
        Frames(10, "left ctrl");
        Assert.Equal(2.5f, motor.movement.maxForwardSpeed);
        Assert.InRange(ctrl.height, 1.01f, 1.99f);
        var ai3 = GameObject.Find("Cube Enemy3").GetComponent<AI3Simple>();
        Assert.Equal((5f, 3.5f), (ai3.lookAtDistance, ai3.attackRange));
        Assert.False(motor.jumping.enabled);
        Assert.True(sprint.crIcon.activeSelf);
        // One frame without ctrl brings jumping back and hides the icon; AISimple reads ranges 8
        // and 6.5 after that frame.
        EngineHost.Frame();
        var ai = GameObject.Find("Cube Enemy").GetComponent<AISimple>();
        Assert.Equal((8f, 6.5f), (ai.lookAtDistance, ai.attackRange));
        Assert.True(motor.jumping.enabled);
        Assert.False(sprint.crIcon.activeSelf);

        // Without the torch, as Player.Start leaves level2, letting go of W throws at the torch's
        // animation after stopping the breath; the engine logs it and the next frame runs.
        GameObject.Find("Torch").SetActive(false);
        sprint.sprintBreath.Play();
        EngineHost.Frame("w");
        EngineHost.Frame();
        Assert.False(sprint.sprintBreath.isPlaying);
        EngineHost.Frame("w", "left shift");
        Assert.Equal(6f, motor.movement.maxForwardSpeed);

        // At y 1 the cap reads 3, below the 4.5 seen at the starting height.
        MoveTo(sprint.gameObject, 0, 1);
        Assert.Equal(3f, motor.movement.maxForwardSpeed);
    }

    [Fact]
    public void J6_WalkingAndLadders()
    {
        // ladder1 moves the player itself. One W frame moves it 0.06 along z, W with shift adds
        // 0.09 more, and D turns it 4 degrees.
        var player = PlayerObject();
        player.AddComponent<ladder1>();
        EngineHost.Frame("w");
        Assert.Equal(new Vector3(0, 0, 0.06f), player.transform.position);
        EngineHost.Frame("w", "left shift");
        Assert.Equal(new Vector3(0, 0, 0.15f), player.transform.position);
        EngineHost.Frame("d");
        Assert.Equal(Quaternion.Euler(0, 4, 0) * Vector3.forward, player.transform.forward);

        // The ladder is turned 90 degrees about y, and its collider is 10 tall. bottom 0 and top 3
        // set the limits of the climb.
        var ladder = Trigger<ladder2>("ladder", 10);
        ladder.transform.rotation = Quaternion.Euler(0, 90, 0);
        ladder.GetComponent<Collider>().size = new Vector3(1, 10, 1);
        ladder.bottom = 0;
        ladder.top = 3;
        MoveTo(player, 10, 0.5f);
        EngineHost.Frame("w");
        // Inside the ladder, W climbs 0.06 in y (from 0.5 to 0.56) instead of moving forward.
        Assert.Equal(new Vector3(10, 0.56f, 0), player.transform.position);
        player.transform.position = new Vector3(10, 2.99f, 0);
        EngineHost.Frame("w");
        // At 2.99, just under top 3, W moves 0.06 along x and y stays the same.
        Assert.Equal(new Vector3(10.06f, 2.99f, 0), player.transform.position);
        player.transform.position = new Vector3(10, 0.01f, 0);
        EngineHost.Frame("s");
        // At 0.01, S moves 0.06 back along x and y stays the same.
        Assert.Equal(new Vector3(9.94f, 0.01f, 0), player.transform.position);

        // Outside the ladder at y 4, W walks along x, and space lifts the player by 0.1.
        MoveTo(player, 20, 4);
        EngineHost.Frame("w");
        Assert.Equal(new Vector3(20.06f, 4, 0), player.transform.position);
        EngineHost.Frame("space");
        Assert.Equal(4.1f, player.transform.position.y, 4);
    }

    [Fact]
    public void J7_StepAndJumpSounds()
    {
        // Footstep loops its clip while W is held, and StopStep silences it on a frame without W.
        // Walking with shift held also leaves it silent.
        var steps = Obj("steps").AddComponent<AudioSource>();
        steps.gameObject.AddComponent<Footstep>().AudioFile = Clip("step");
        steps.gameObject.AddComponent<StopStep>();
        var jump = Obj("jump").AddComponent<AudioSource>();
        jump.gameObject.AddComponent<Jump>();
        jump.gameObject.AddComponent<JumpStop>();
        var jump01 = Obj("jump01").AddComponent<AudioSource>();
        jump01.gameObject.AddComponent<Jump01>();
        jump01.gameObject.AddComponent<Jump01stop>();

        EngineHost.Frame("w");
        Assert.True(steps.isPlaying && steps.loop);
        Assert.Equal("step", steps.clip.name);
        EngineHost.Frame("w");
        Assert.True(steps.isPlaying);
        EngineHost.Frame();
        Assert.False(steps.isPlaying);
        EngineHost.Frame("w");
        EngineHost.Frame("w", "left shift");
        Assert.False(steps.isPlaying);

        // Space starts both jump sources, and the next frame without it stops both.
        EngineHost.Frame("space");
        Assert.True(jump.isPlaying && jump01.isPlaying);
        EngineHost.Frame();
        Assert.False(jump.isPlaying || jump01.isPlaying);
    }

    [Fact]
    public void J8_SwimmingAndUnderwater()
    {
        // The starting fog colour and skybox are stored so the surfacing checks can compare
        // against them.
        var sky = new Material { name = "sky" };
        var fog = new Color(0.2f, 0.2f, 0.2f, 1);
        RenderSettings.fogColor = fog;
        RenderSettings.skybox = sky;
        var player = PlayerObject(0, 10);
        var motor = player.AddComponent<CharacterMotor>();
        var swim = player.AddComponent<ag>();
        swim.waterLevel = 5;
        swim.curTorch = Obj("Torch");
        // With waterLevel 5, going to y 0 hides the torch, sets fog to 0.02 and grey 0.5, and sets
        // gravity 2, fall speed 5 and forward speed 40. Going back to y 10 restores the torch, fog
        // 0.011 with the starting colour, and 20, 20 and 4.5.
        EngineHost.Frame();
        MoveTo(player, 0, 0);
        Assert.False(swim.curTorch.activeSelf);
        Assert.Equal((0.02f, new Color(0.5f, 0.5f, 0.5f, 1)), (RenderSettings.fogDensity, RenderSettings.fogColor));
        Assert.Equal((2f, 5f, 40f), (motor.movement.gravity, motor.movement.maxFallSpeed, motor.movement.maxForwardSpeed));
        MoveTo(player, 0, 10);
        Assert.True(swim.curTorch.activeSelf);
        Assert.Equal((0.011f, fog), (RenderSettings.fogDensity, RenderSettings.fogColor));
        Assert.Equal((20f, 20f, 4.5f), (motor.movement.gravity, motor.movement.maxFallSpeed, motor.movement.maxForwardSpeed));

        var camera = Obj("Main Camera", 0, 40);
        camera.AddComponent<Camera>();
        var under = camera.AddComponent<Underwater2>();
        under.noSkybox = new Material { name = "none" };
        RenderSettings.fog = true;
        EngineHost.Frame();
        // Underwater2 sets the camera's blue background on its first frame, above water.
        Assert.Equal(new Color(0, 0.4f, 0.7f, 1), camera.camera.backgroundColor);
        MoveTo(camera, 0, 20);
        Assert.True(RenderSettings.fog);
        // Below water at y 20 the fog stays on with density 0.04 and a colour with alpha 0.6, and
        // the skybox becomes noSkybox. Back at y 40 the starting fog and sky return.
        Assert.Equal((0.04f, new Color(0, 0.4f, 0.7f, 0.6f)), (RenderSettings.fogDensity, RenderSettings.fogColor));
        Assert.Same(under.noSkybox, RenderSettings.skybox);
        MoveTo(camera, 0, 40);
        Assert.True(RenderSettings.fog);
        Assert.Equal((0.011f, fog), (RenderSettings.fogDensity, RenderSettings.fogColor));
        Assert.Same(sky, RenderSettings.skybox);
    }
}
