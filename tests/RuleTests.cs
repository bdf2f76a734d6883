/*
 * Pins down the rules at the edges of the same scripts: full health, a drained pool, clamping,
 * lethal damage, non-king enemies, tone counts past the range and colliders that are not the
 * player's. Each test starts on SceneTest's fresh scene; some set a public field before Start so
 * Start sees it.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class RuleTests : SceneTest
{
    [Fact]
    public void ForkEntrySetsTheCheckpointAlwaysAndPlaysEffectsOnlyWhenItCanHeal()
    {
        GameObject fork = scene.fork.gameObject;
        ExampleScene.Send("Start");

        // Effects are started by hand, so entering at full health, or leaving, is seen to stop
        // them.
        scene.effects.Play();
        fork.SendMessage("OnTriggerEnter", scene.playerCollider);
        Assert.False(scene.effects.isPlaying);
        scene.effects.Play();
        fork.SendMessage("OnTriggerExit", scene.playerCollider);
        Assert.False(scene.effects.isPlaying);

        // After 60 damage and a 5 s stay, the fork moves to x 20 and is entered again; the
        // checkpoint should follow the fork, while the player stays at 0.
        scene.health.ModifyPlayerHealth(-60);
        Time.deltaTime = 5;
        fork.SendMessage("OnTriggerStay", scene.playerCollider);
        fork.transform.position = new Vector3(20, 0, 0);
        fork.SendMessage("OnTriggerEnter", scene.playerCollider);
        Assert.Equal(20f, scene.health.lastCheckpointReached.x);
        Assert.False(scene.effects.isPlaying);
    }

    [Fact]
    public void ForkHealsAndDrainsItsPoolByTheSameAmountUntilEmpty()
    {
        GameObject fork = scene.fork.gameObject;
        ExampleScene.Send("Start");
        Time.deltaTime = 4;

        // At full health nothing is healed and the pool is kept.
        fork.SendMessage("OnTriggerStay", scene.playerCollider);
        scene.health.ModifyPlayerHealth(-100);
        // From 0 health each 4 s stay heals 40: 0 to 40 to 80.
        fork.SendMessage("OnTriggerStay", scene.playerCollider);
        Assert.Equal(40, scene.health.GetPlayerHealth());
        fork.SendMessage("OnTriggerStay", scene.playerCollider);
        Assert.Equal(80, scene.health.GetPlayerHealth());
        Assert.False(scene.fork.maxHealAmountReached);

        // After those 80 healed, two more stays should heal nothing, set maxHealAmountReached and
        // stop the effects started here.
        scene.effects.Play();
        fork.SendMessage("OnTriggerStay", scene.playerCollider);
        fork.SendMessage("OnTriggerStay", scene.playerCollider);
        Assert.True(scene.fork.maxHealAmountReached);
        Assert.False(scene.effects.isPlaying);
        Assert.Equal(80, scene.health.GetPlayerHealth());
    }

    [Fact]
    public void HealthStaysWithinZeroAndMaxAndOnlyDeathRespawnsAtTheStart()
    {
        // Start runs after this move, so PlayerHealth stores x 3 as the checkpoint; the later move
        // to 7 leaves it.
        scene.player.transform.position = new Vector3(3, 0, 0);
        ExampleScene.Send("Start");

        scene.health.ModifyPlayerHealth(50);
        Assert.Equal(100, scene.health.GetPlayerHealth());
        scene.player.transform.position = new Vector3(7, 0, 0);
        // 100 less 99 leaves 1, above 0, so CheckIfPlayerIsDead leaves the player at 7.
        scene.health.ModifyPlayerHealth(-99);
        scene.health.CheckIfPlayerIsDead();
        Assert.Equal(7f, scene.player.transform.position.x);
        Assert.Equal(1, scene.health.GetPlayerHealth());

        // 1 less 50 clamps to 0, which counts as dead: the player returns to x 3 with health 100.
        scene.health.ModifyPlayerHealth(-50);
        Assert.Equal(0, scene.health.GetPlayerHealth());
        scene.health.CheckIfPlayerIsDead();
        Assert.Equal(3f, scene.player.transform.position.x);
        Assert.Equal(100, scene.health.GetPlayerHealth());
    }

    [Fact]
    public void LethalHitRespawnsThePlayerAtTheForkOnlyAfterTheWait()
    {
        // Damage 200 clamps health to 0 at the first MoveNext, yet the player stays at 5 with
        // crComplete false; only the second moves it to the fork's checkpoint at 10 with full
        // health.
        scene.king.damage = 200;
        ExampleScene.Send("Start");
        scene.fork.gameObject.SendMessage("OnTriggerEnter", scene.playerCollider);
        scene.player.transform.position = new Vector3(5, 0, 0);

        IEnumerator hit = scene.king.PushBack(scene.player);
        hit.MoveNext();
        Assert.False(scene.king.crComplete);
        Assert.Equal(5f, scene.player.transform.position.x);
        Assert.Equal(0, scene.health.GetPlayerHealth());
        hit.MoveNext();
        Assert.True(scene.king.crComplete);
        Assert.Equal(10f, scene.player.transform.position.x);
        Assert.Equal(100, scene.health.GetPlayerHealth());
    }

    [Fact]
    public void OnlyTheKingLeavesCredits()
    {
        // Cleared before Start, so a death object but no credits is expected.
        scene.king.isKing = false;
        ExampleScene.Send("Start");

        scene.king.Kill();

        Assert.Equal(0, ExampleScene.Count("Credits(Clone)"));
        Assert.Equal(1, ExampleScene.Count("Death(Clone)"));
    }

    [Fact]
    public void ShiftCountsZeroToThreeGiveCDFGAndOtherCountsKeepThePitch()
    {
        ToneWall wall = scene.wall;
        AudioSource sound = wall.GetComponent<AudioSource>();
        float[] pitches = { wall.CPitch, wall.DPitch, wall.FPitch, wall.GPitch };
        ExampleScene.Send("Start");

        for (int count = 0; count < 4; count++)
        {
            wall.changeTone(count);
            scene.Frame(0.1f);
            Assert.Equal("CDFG"[count].ToString(), wall.rend.material.name);
            Assert.Equal(pitches[count], sound.pitch);
        }
        // Count 4 is outside the range, so count 3's G should stay; one IncrementTimesShifted then
        // gives 1, so changeTone calls are expected not to count as shifts.
        wall.changeTone(4);
        wall.IncrementTimesShifted();
        scene.Frame(0.1f);
        Assert.Equal(1, wall.GetTimesShifted());
        Assert.True(wall.ComparePitch(AudioEmission.Pitch.G));
        Assert.Equal(wall.GPitch, sound.pitch);
    }

    [Fact]
    public void OverridePitchSetsThePitchAtStart()
    {
        scene.wall.overridePitch = true;
        scene.wall.setOverridePitch = AudioEmission.Pitch.F;
        ExampleScene.Send("Start");

        scene.Frame(0.1f);

        Assert.Equal("F", scene.wall.rend.material.name);
        Assert.Equal(scene.wall.FPitch, scene.wall.GetComponent<AudioSource>().pitch);
    }

    [Fact]
    public void TrapIgnoresAnythingButThePlayer()
    {
        ExampleScene.Send("Start");

        // An untagged rock's collider, unlike the player's, should leave the wall on its mount and
        // kinematic.
        scene.trap.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<Collider>());

        Assert.NotNull(scene.wall.transform.parent);
        Assert.True(scene.wall.GetComponent<Rigidbody>().isKinematic);
    }
}
