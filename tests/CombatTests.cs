/*
 * Drives the enemy scripts through whole engine frames and judges them by what the scene shows
 * afterwards: cube colours, positions, playing clips, health values and removed objects. The five
 * skeleton variants are reached by reflection, by field name, so one loop covers every type in
 * skeletonAIs and dealers. Index i in both arrays matches the objects whose names end in
 * Suffix(i). Skeletons builds the shared fixture. Each test then sets static game state, such as
 * Player.weapon or Player.playerHealth, before the frames that read it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests : SceneTest
{
    /// <summary>
    /// Keep this order in step with dealers and with the scene names: entry i pairs with "skeleton"
    /// + Suffix(i), "skeletonNormal" + Suffix(i) and "Cube Enemy" + Suffix(i).
    /// </summary>
    static readonly Type[] skeletonAIs = { typeof(skeletonAI), typeof(Skeleton2AI), typeof(skeleton3AI), typeof(skeleton4AI), typeof(skeleton5AI) };
    static readonly Type[] dealers =
    {
        typeof(skeletonAnimDealDamage), typeof(Skeleton2AnimDealDamage), typeof(skeleton3AnimDealDamage),
        typeof(skeleton4AnimDealDamage), typeof(skeleton5AnimDealDamage),
    };
    /// <summary>
    /// Objects that J11 expects to be gone once all the skeletons are dead. Skeletons gives each
    /// one an AudioSource.
    /// </summary>
    static readonly string[] gear = { "dagger1", "dagger2", "dagger3", "vHelmet", "vHelmet2", "woodenshield", "woodenshield2", "woodenshield3" };

    /// <summary>
    /// Maps an index to the scene's naming. 0 gives "", 1 gives "2" and 4 gives "5", so AI(1) looks
    /// up "Cube Enemy2".
    /// </summary>
    static string Suffix(int i) => i == 0 ? "" : (i + 1).ToString();
    /// <summary>
    /// Reads the public health field by reflection, so any of the five AI types can be passed as a
    /// plain Component. A type without a public int health field throws.
    /// </summary>
    static int Health(Component ai) => (int)ai.GetType().GetField("health").GetValue(ai);
    /// <summary>
    /// Takes the first MonoBehaviour on the chasing cube, which the tests treat as that cube's AI.
    /// </summary>
    static Component AI(int i) => GameObject.Find("Cube Enemy" + Suffix(i)).GetComponent<MonoBehaviour>();
    static bool Field(Component ai, string name) => (bool)ai.GetType().GetField(name).GetValue(ai);

    /// The five skeletons ("skeleton".."skeleton5") at z, their bodies ("skeletonNormal"..), their
    /// chasing cubes far off, their gear, "Main Camera" and "Melee".
    static Component[] Skeletons(Transform target, float z)
    {
        Enemies(target, 100);
        // Gives the named objects the sound sources that the death and hit code plays. J12 checks
        // the ones on "Main Camera" and "Melee".
        foreach (var name in gear.Concat(new[] { "Main Camera", "Melee" })) Obj(name).AddComponent<AudioSource>();
        return skeletonAIs.Select((type, i) =>
        {
            Obj("skeletonNormal" + Suffix(i)).AddComponent<Animation>();
            // Skeleton i stands at x = i * 3, so the five are at x 0, 3, 6, 9 and 12, all at the
            // given z.
            var o = Obj("skeleton" + Suffix(i), i * 3, 0, z);
            o.AddComponent<Collider>();
            o.AddComponent<AudioSource>();
            var ai = o.AddComponent(type);
            // animDie is set through reflection because its owner type differs per skeleton. The
            // clip is named "die", the name that J11 checks is playing on each body.
            type.GetField("animDie").SetValue(ai, new AnimationClip { name = "die", length = 1 });
            return ai;
        }).ToArray();
    }

    /// <summary>
    /// Moves the player from far off to chase range and then to attack range. It checks the five
    /// cubes' colour, facing, step and body clip at each stage, then a trigger that stops a cube,
    /// then four other chasing scripts.
    /// </summary>
    [Fact]
    public void J9_EnemyChase()
    {
        var player = PlayerObject(0, 0, 25);
        var (cube, _, _, _, _) = Enemies(player.transform, 0);
        var cubes = Enumerable.Range(0, 5).Select(i => GameObject.Find("Cube Enemy" + Suffix(i))).ToArray();
        var bodies = Enumerable.Range(0, 5).Select(i => Obj("skeletonNormal" + Suffix(i)).AddComponent<Animation>()).ToArray();
        // At z 25 the cubes, all at the origin, stay green.
        EngineHost.Frame();
        Assert.All(cubes, c => Assert.Equal(Color.green, c.renderer.material.color));

        // At x 15 the cubes turn yellow and face toward the player (forward.x becomes positive),
        // but they do not leave the origin.
        player.transform.position = new Vector3(15, 0, 0);
        EngineHost.Frame();
        Assert.All(cubes, c => Assert.Equal(Color.yellow, c.renderer.material.color));
        Assert.All(cubes, c => Assert.True(c.transform.forward.x > 0.05f && c.transform.position == new Vector3(0, 0, 0)));
        player.transform.position = new Vector3(0, 0, 5);
        // Rotation is reset so the next step runs straight along z. One frame at distance 5 moves
        // each cube 0.08 toward the player.
        foreach (var c in cubes) c.transform.rotation = Quaternion.identity;
        EngineHost.Frame();
        Assert.All(cubes, c => Assert.Equal(Color.red, c.renderer.material.color));
        Assert.All(cubes, c => Assert.Equal(new Vector3(0, 0, 0.08f), c.transform.position));
        Assert.All(bodies, b => Assert.True(b.IsPlaying("run")));
        // At distance 1.5 the cubes stop stepping and their bodies switch to the attack clip.
        player.transform.position = new Vector3(0, 0, 1.5f);
        EngineHost.Frame();
        Assert.All(cubes, c => Assert.Equal(new Vector3(0, 0, 0.08f), c.transform.position));
        Assert.All(bodies, b => Assert.True(b.IsPlaying("attack")));

        // The trigger box is 16 long on z and centred on the cube at the origin, so it reaches z
        // 8. Moving the player there fires it, and the assert shows that this clears shouldMove.
        cube.shouldMove = true;
        var box = cube.gameObject.AddComponent<Collider>();
        box.isTrigger = true;
        box.size = new Vector3(1, 1, 16);
        MoveTo(player, 0, 0, 8);
        Assert.False(cube.shouldMove);
        // With aggro off and the box no longer a trigger, walking out to 30 and back to 5 leaves
        // the cube green and not moving.
        cube.aggro = false;
        box.isTrigger = false;
        MoveTo(player, 0, 0, 30);
        MoveTo(player, 0, 0, 5);
        Assert.Equal(Color.green, cube.renderer.material.color);
        Assert.False(cube.shouldMove);

        // The four chasers start on different sides of the player. The chaser at x 8 should head
        // toward -x and the warrior at x -10 toward +x. The runner at z -20 covers 0.208 along +z
        // in two frames. The beholder at z 20, turned 180 degrees, moves toward -z.
        var chaser = Obj("chaser", 8);
        chaser.AddComponent<Rigidbody>();
        var ah = chaser.AddComponent<ah>();
        ah.player = player.transform;
        ah.damageRange = 2;
        var warrior = Obj("warrior", -10);
        warrior.AddComponent<Rigidbody>();
        warrior.AddComponent<skeletonWarrior1AI>();
        var runner = Obj("runner", 0, 0, -20);
        runner.AddComponent<Animation>();
        runner.AddComponent<runningBones>();
        var beholder = Obj("beholder", 0, 0, 20).AddComponent<beholderAI>();
        beholder.Target = player.transform;
        beholder.shouldMove = true;
        beholder.transform.rotation = Quaternion.Euler(0, 180, 0);
        Frames(2);
        Assert.True(chaser.rigidbody.velocity.x < -0.3f && chaser.transform.position.x < 8);
        Assert.True(warrior.rigidbody.velocity.x > 0.5f && warrior.transform.position.x > -10);
        Assert.Equal(new Vector3(0, 0, -19.792f), runner.transform.position);
        Assert.Equal(WrapMode.Loop, runner.animation["run"].wrapMode);
        Assert.True(beholder.transform.position.z < 20);
        // After a hundred frames the warrior's speed is expected to have settled between 3.9 and
        // 4.3.
        Frames(100);
        Assert.InRange(warrior.rigidbody.velocity.magnitude, 3.9f, 4.3f);
    }

    [Fact]
    public void J10_SwordFighting()
    {
        // Player.weapon is static state read when Fire1 is handled. With 1 the sword hits; later,
        // with 0, it does not.
        Player.weapon = 1;
        var player = PlayerObject();
        var camera = Obj("Main Camera");
        camera.transform.parent = player.transform;
        var melee = camera.AddComponent<MeleeSystem1>();
        var sword = Obj("Medieval Sward");
        sword.AddComponent<Animation>();
        sword.AddComponent<AudioSource>();
        sword.AddComponent<weaponSword01>();
        sword.AddComponent<swordAnimEvents>().melee = camera.transform;
        melee.sword = sword.transform;
        // The first skeleton stands 2 ahead of the player on z. AI gathers the five cube scripts
        // for the block checks.
        var skeleton = (skeletonAI)Skeletons(player.transform, 2)[0];
        var ais = Enumerable.Range(0, 5).Select(AI).ToArray();
        EngineHost.Frame();

        // After Fire1 the skeleton is at 45. The clip's performSwordAttack event then takes
        // another 25, leaving 20.
        EngineHost.Frame("Fire1");
        Assert.True(sword.animation.IsPlaying("new-attack"));
        Assert.Equal(45, skeleton.health);
        sword.SendMessage("performSwordAttack");
        Assert.Equal(20, skeleton.health);
        // At z 3.5 the skeleton is out of reach and keeps 20. Back at 2 but with weapon 0, Fire1
        // also leaves it at 20.
        skeleton.transform.position = new Vector3(0, 0, 3.5f);
        EngineHost.Frame("Fire1");
        Assert.Equal(20, skeleton.health);
        skeleton.transform.position = new Vector3(0, 0, 2);
        Player.weapon = 0;
        EngineHost.Frame();
        EngineHost.Frame("Fire1");
        Assert.Equal(20, skeleton.health);

        // Fire2 plays blockOn, and that event sets block on all five cube AIs. The next frame
        // without Fire2 plays blockOff, and its event clears block again.
        EngineHost.Frame("Fire2");
        Assert.True(sword.animation.IsPlaying("blockOn"));
        sword.SendMessage("performSwordBlockOn");
        Assert.All(ais, ai => Assert.True(Field(ai, "block")));
        EngineHost.Frame();
        Assert.True(sword.animation.IsPlaying("blockOff"));
        sword.SendMessage("performSwordBlockOff");
        Assert.All(ais, ai => Assert.False(Field(ai, "block")));

        // The skeleton is moved far away, so only the wall and then the target stand in front of
        // the player.
        skeleton.transform.position = new Vector3(0, 0, 50);
        Player.weapon = 1;
        var wall = Obj("wall", 0, 0, 2);
        wall.AddComponent<Collider>();
        // The swing lands on a box that carries no script. The wall is then destroyed, and a
        // target with EnemyLogic takes its place.
        EngineHost.Frame("Fire1");
        Destroy(wall);
        var target = Obj("target", 0, 0, 2);
        target.AddComponent<Collider>();
        var logic = target.AddComponent<EnemyLogic>();
        // An idle frame comes before each swing. Four swings bring the target's health to 0, and
        // one more frame removes it.
        for (int i = 0; i < 4; i++)
        {
            EngineHost.Frame();
            EngineHost.Frame("Fire1");
        }
        Assert.Equal(0, logic.health);
        EngineHost.Frame();
        Assert.True(target == null);

        // The picker at x 50 is turned 90 degrees to face +x. With the pickup at 52.5, Interact
        // leaves its health at 1. At 51.5, Interact takes 25, leaving -24.
        var picker = Obj("picker", 50).AddComponent<MeleeSystem>();
        var near = Obj("near", 51.5f);
        near.AddComponent<Collider>();
        picker.transform.rotation = Quaternion.Euler(0, 90, 0);
        var pickup = near.AddComponent<pickSword>();
        pickup.firstSword = Obj("firstSword");
        pickup.clip = Clip("sword");
        near.transform.position = new Vector3(52.5f, 0, 0);
        EngineHost.Frame("Interact");
        Assert.Equal(1, pickup.health);
        near.transform.position = new Vector3(51.5f, 0, 0);
        EngineHost.Frame();
        EngineHost.Frame("Interact");
        Assert.Equal(-24, pickup.health);
    }

    /// <summary>
    /// Destroys the object and then runs one frame, so the removal has taken effect before the test
    /// goes on.
    /// </summary>
    static void Destroy(GameObject o)
    {
        UnityEngine.Object.Destroy(o);
        EngineHost.Frame();
    }

    /// <summary>
    /// Kills all five skeletons and checks the death effects: cleared flags, die clips and removed
    /// gear. The skeletons themselves are removed only later.
    /// </summary>
    [Fact]
    public void J11_SkeletonDeath()
    {
        var skeletons = Skeletons(PlayerObject().transform, 2);
        // Each skeleton gets a clip, so its AudioSource has something to play when hit.
        foreach (var s in skeletons) s.GetType().GetField("clip").SetValue(s, Clip("death"));
        EngineHost.Frame();
        // One 25-point hit plays the skeleton's audio and leaves 45 health.
        skeletons[0].SendMessage("ApplyDamage", 25);
        Assert.True(skeletons[0].audio.isPlaying);
        Assert.Equal(45, Health(skeletons[0]));
        // Four more rounds of 25 are dealt to every skeleton before the death frame.
        for (int hit = 0; hit < 4; hit++)
            foreach (var s in skeletons) s.SendMessage("ApplyDamage", 25);
        EngineHost.Frame();

        // Both static enemy flags end false once all five are dead.
        Assert.False(Player.enemy1 || Player.enemy2);
        for (int i = 0; i < 5; i++)
        {
            var ai = AI(i);
            Assert.False(Field(ai, "aggro"));
            Assert.True(GameObject.Find("skeletonNormal" + Suffix(i)).animation.IsPlaying("die"));
        }
        Assert.All(gear, name => Assert.True(GameObject.Find(name) == null));
        // The skeletons still exist after the death frame; the fifty frames below remove them.
        Assert.All(skeletons, s => Assert.True(s != null));
        // Once the die clip is over, it is not started again.
        for (int i = 0; i < 5; i++) GameObject.Find("skeletonNormal" + Suffix(i)).animation.Stop("die");
        EngineHost.Frame();
        for (int i = 0; i < 5; i++) Assert.False(GameObject.Find("skeletonNormal" + Suffix(i)).animation.IsPlaying("die"));
        Frames(50);
        Assert.All(skeletons, s => Assert.True(s == null));
    }

    /// <summary>
    /// Fires each skeleton's damage event at the player three ways: plain, while that cube's AI
    /// blocks, and with the skeleton dead.
    /// </summary>
    [Fact]
    public void J12_SkeletonsHurtThePlayer()
    {
        var skeletons = Skeletons(PlayerObject().transform, 2);
        var hitters = dealers.Select(type => Obj("hitter").AddComponent(type)).ToArray();
        foreach (var h in hitters) h.gameObject.AddComponent<AudioSource>();
        for (int i = 0; i < 5; i++)
        {
            // Health is reset to 100 each round, so each round checks the same numbers. 100 to 76
            // is a 24-point hit, 76 to 64 a 12-point blocked hit, and a skeleton at health 0 deals
            // nothing.
            Player.playerHealth = 100;
            hitters[i].SendMessage("performSkeletonDamage");
            Assert.Equal(76, Player.playerHealth);
            Assert.True(GameObject.Find("Main Camera").audio.isPlaying);
            var ai = AI(i);
            // block lives on the cube's AI, not on the skeleton, so it is set through AI(i).
            ai.GetType().GetField("block").SetValue(ai, true);
            hitters[i].SendMessage("performSkeletonDamage");
            Assert.Equal(64, Player.playerHealth);
            Assert.True(GameObject.Find("Melee").audio.isPlaying);
            skeletons[i].GetType().GetField("health").SetValue(skeletons[i], 0);
            hitters[i].SendMessage("performSkeletonDamage");
            Assert.Equal(64, Player.playerHealth);
        }
        // The aura takes 4 from the 64 left by the last round.
        Obj("aura").AddComponent<beholderaura>().SendMessage("beholderAura");
        Assert.Equal(60, Player.playerHealth);
    }
}
