/*
 * Walks the example scene through each script's job and prints what it left: after Start, it plays
 * by hand the trigger messages and coroutine steps the engine would send. All engine state is
 * static, so every step sees what earlier ones changed. Last, it plays one frame per argument,
 * each a '+'-joined key list.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Does the engine's part for the example scene: sends Start, plays what physics and other
/// scripts would, then runs one frame for each argument.
/// </summary>
public class Program
{
    static void Main(string[] args)
    {
        ExampleScene scene = new ExampleScene();
        ExampleScene.Send("Start");

        scene.trap.SendMessage("OnTriggerEnter", scene.playerCollider);
        Console.WriteLine($"Trap entered: wall parent {scene.wall.transform.parent?.gameObject.name ?? "none"}, kinematic {scene.wall.GetComponent<Rigidbody>().isKinematic}");

        // PushBack is an iterator, so calling it runs none of its body; the first MoveNext runs to
        // the first yield, and the second, after the clock moves on by the yielded wait, runs the
        // rest.
        IEnumerator hit = scene.king.PushBack(scene.player);
        hit.MoveNext();
        Console.WriteLine($"PushBack: health {scene.health.GetPlayerHealth()}, isHit {scene.emission.isHit}");
        float wait = ((WaitForSeconds)hit.Current).seconds;
        Time.time += wait;
        hit.MoveNext();
        Console.WriteLine($"After the {wait} s wait: isHit {scene.emission.isHit}");

        scene.player.transform.position = scene.fork.transform.position;
        scene.fork.gameObject.SendMessage("OnTriggerEnter", scene.playerCollider);
        Console.WriteLine($"Fork entered: checkpoint {scene.health.lastCheckpointReached}, effects playing {scene.effects.isPlaying}");
        // Three 0.5 s stays play three physics frames in the trigger; at the 10 health a second
        // JobTests expects, they heal 15.
        Time.deltaTime = 0.5f;
        for (int i = 0; i < 3; i++)
        {
            Time.time += Time.deltaTime;
            scene.fork.gameObject.SendMessage("OnTriggerStay", scene.playerCollider);
        }
        // The engine's inspector reads the fork's serialized pool the same way.
        object pool = typeof(TuningFork).GetField("healsRemaining", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(scene.fork);
        Console.WriteLine($"After 3 frames of {Time.deltaTime} s in the fork: health {scene.health.GetPlayerHealth()}, pool {pool}");

        AudioEmission.Pitch playerPitch = AudioEmission.Pitch.D;
        Console.WriteLine($"Resonance of player D: with enemy D {scene.king.CheckIfResonanceMatch(playerPitch, AudioEmission.Pitch.D)}, with enemy G {scene.king.CheckIfResonanceMatch(playerPitch, AudioEmission.Pitch.G)}");

        scene.king.Kill();
        Console.WriteLine($"King killed: credits {ExampleScene.Count("Credits(Clone)")}, death objects {ExampleScene.Count("Death(Clone)")}, speaker playing {scene.speaker.isPlaying}, king in scene {GameObject.scene.Contains(scene.king.gameObject)}");

        // Count 2 is the third of C, D, F and G; the tests read the change only after an Update.
        scene.wall.changeTone(2);
        scene.wall.gameObject.SendMessage("Update");
        Console.WriteLine($"Wall after changeTone(2): material {scene.wall.rend.material.name}, sound pitch {scene.wall.GetComponent<AudioSource>().pitch}, ComparePitch(F) {scene.wall.ComparePitch(AudioEmission.Pitch.F)}, ComparePitch(C) {scene.wall.ComparePitch(AudioEmission.Pitch.C)}");
        scene.wall.Kill();
        Console.WriteLine($"Wall killed: glass {ExampleScene.Count("Glass(Clone)")}, wall in scene {GameObject.scene.Contains(scene.wall.gameObject)}");

        scene.menu.LoadLevel();
        Console.WriteLine($"LoadLevel: build index {SceneManager.requestedBuildIndex} asked for");

        // In the default frames the third jumps as Space goes down, while the fourth holds Space
        // again and so gets no jump force; a "-" frame holds no key.
        foreach (string frame in args.Length > 0 ? args : new[] { "D", "D", "D+Space", "Space", "A", "-" })
        {
            // Enum.Parse throws ArgumentException for any name KeyCode lacks, and matches
            // case-sensitively, so "space" fails.
            scene.Frame(0.25f, frame.Split('+').Where(key => key != "-").Select(key => Enum.Parse<KeyCode>(key)).ToArray());
            // Checked after the frame, so Escape's frame stops the run unprinted.
            if (Application.quitRequested)
            {
                Console.WriteLine($"Frame {frame}: the menu asked the engine to quit; stopping");
                return;
            }
            Console.WriteLine($"Frame {frame}: player {scene.player.transform.position}, force {scene.playerBody.force}, platform height {scene.platform.transform.position.y:F2}, men {ExampleScene.Count("man(Clone)")}");
        }
    }
}
