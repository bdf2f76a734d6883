/*
 * Checks each script's main job in the example scene. Every test gets a fresh scene from
 * SceneTest, sends Start itself where setup matters, then drives frames, triggers or coroutine
 * steps by hand and asserts on what they left.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class JobTests : SceneTest
{
    [Fact]
    public void PlayerMovesWithAAndDAndJumpsOnlyWhenSpaceGoesDown()
    {
        ExampleScene.Send("Start");

        // Half a second with D is expected to move 1.5 along x, 3 units a second; A then brings it
        // back to 0.
        scene.Frame(0.5f, KeyCode.D);
        Assert.Equal(1.5f, scene.player.transform.position.x);
        scene.Frame(0.5f, KeyCode.A, KeyCode.Space);
        Assert.Equal(0f, scene.player.transform.position.x);
        // Space went down this frame, so a 350 upward force is expected.
        Assert.Equal(350f, scene.playerBody.force.y);
        // Space was held in the frame before, so GetKeyDown is false, and Frame's reset leaves the
        // force at 0.
        scene.Frame(0.5f, KeyCode.Space);
        Assert.Equal(0f, scene.playerBody.force.y);
    }

    [Fact]
    public void EscapeQuits()
    {
        ExampleScene.Send("Start");

        scene.Frame(0.1f, KeyCode.A);
        Assert.False(Application.quitRequested);
        scene.Frame(0.1f, KeyCode.Escape);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void LoadLevelAsksForBuildIndexOne()
    {
        // No Start is sent, so LoadLevel is expected to need none.
        scene.menu.LoadLevel();

        Assert.Equal(1, SceneManager.requestedBuildIndex);
    }

    [Fact]
    public void ResonanceMatchesOnlyTheSamePitch()
    {
        Assert.True(scene.king.CheckIfResonanceMatch(AudioEmission.Pitch.F, AudioEmission.Pitch.F));
        Assert.False(scene.king.CheckIfResonanceMatch(AudioEmission.Pitch.F, AudioEmission.Pitch.G));
    }

    [Fact]
    public void PushBackHurtsThePlayerAndShowsTheHitForItsWait()
    {
        ExampleScene.Send("Start");

        IEnumerator hit = scene.king.PushBack(scene.player);
        // The first MoveNext runs to the yield: 15 damage off Start's 100 and the hit shown; the
        // second, after the 0.5 s wait, clears the flag.
        hit.MoveNext();
        Assert.Equal(85, scene.health.GetPlayerHealth());
        Assert.True(scene.emission.isHit);
        Assert.Equal(0.5f, ((WaitForSeconds)hit.Current).seconds);
        hit.MoveNext();
        Assert.False(scene.emission.isHit);
    }

    [Fact]
    public void KillingTheKingRollsTheCredits()
    {
        ExampleScene.Send("Start");

        scene.king.Kill();

        Assert.Equal(1, ExampleScene.Count("Credits(Clone)"));
        Assert.Equal(1, ExampleScene.Count("Death(Clone)"));
        Assert.True(scene.speaker.isPlaying);
        Assert.DoesNotContain(scene.king.gameObject, GameObject.scene);
    }

    [Fact]
    public void ChangeToneRetunesTheWall()
    {
        ExampleScene.Send("Start");

        scene.wall.changeTone(1);
        // The wall is read only after a frame's Update; tone 1 is the second of C, D, F and G.
        scene.Frame(0.1f);

        Assert.Equal("D", scene.wall.rend.material.name);
        Assert.Equal(scene.wall.DPitch, scene.wall.GetComponent<AudioSource>().pitch);
        Assert.True(scene.wall.ComparePitch(AudioEmission.Pitch.D));
        Assert.False(scene.wall.ComparePitch(AudioEmission.Pitch.C));
    }

    [Fact]
    public void KilledWallShattersIntoGlass()
    {
        ExampleScene.Send("Start");

        scene.wall.Kill();

        Assert.Equal(1, ExampleScene.Count("Glass(Clone)"));
        Assert.True(scene.speaker.isPlaying);
        Assert.DoesNotContain(scene.wall.gameObject, GameObject.scene);
    }

    [Fact]
    public void TrapDropsItsWallWhenThePlayerEnters()
    {
        ExampleScene.Send("Start");

        scene.trap.SendMessage("OnTriggerEnter", scene.playerCollider);

        Assert.Null(scene.wall.transform.parent);
        Assert.False(scene.wall.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void TuningForkSetsTheCheckpointAndHeals()
    {
        ExampleScene.Send("Start");
        // At 70 health with the fork at x 10, entry should set the checkpoint to 10 and a
        // one-second stay heal 10, to 80.
        scene.health.ModifyPlayerHealth(-30);

        scene.fork.gameObject.SendMessage("OnTriggerEnter", scene.playerCollider);
        Assert.Equal(10f, scene.health.lastCheckpointReached.x);
        Assert.True(scene.effects.isPlaying);
        Time.deltaTime = 1;
        scene.fork.gameObject.SendMessage("OnTriggerStay", scene.playerCollider);
        Assert.Equal(80, scene.health.GetPlayerHealth());
    }

    [Fact]
    public void PlatformRisesAndFallsOverTime()
    {
        ExampleScene.Send("Start");

        scene.Frame(1.5f);
        // Time.time is 1.5 here and 3 after the next frame; the height goes from 3 down to 2.
        Assert.Equal(3f, scene.platform.transform.position.y);
        scene.Frame(1.5f);
        Assert.Equal(2f, scene.platform.transform.position.y);
    }

    [Fact]
    public void SpawnerRainsThirtySixMenOncePerActivation()
    {
        ExampleScene.Send("Start");

        // The first frame rains 36 men unasked, the second adds none, and setting rain again gives
        // one more 36, for 72.
        scene.Frame(0.1f);
        Assert.Equal(36, ExampleScene.Count("man(Clone)"));
        scene.Frame(0.1f);
        Assert.Equal(36, ExampleScene.Count("man(Clone)"));
        scene.spawner.rain = true;
        scene.Frame(0.1f);
        Assert.Equal(72, ExampleScene.Count("man(Clone)"));
    }
}
