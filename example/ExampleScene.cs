/*
 * Builds the scene by adding components and setting fields only; no script code runs until Send
 * delivers a message such as Start or Update to every object in the global scene list, in the
 * order the objects were made. Frame sets the keys and the clock before its Update messages, so
 * every script sees the same input and deltaTime.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// One small scene built in code from the game's scripts, and the engine's part in a frame.
/// </summary>
public class ExampleScene
{
    /// <summary>
    /// Made by a field initializer, so the player is first in the scene list and gets each sent
    /// message before the objects the constructor makes.
    /// </summary>
    public readonly GameObject player = new GameObject("Player") { tag = "Player" };
    public readonly Rigidbody playerBody;
    public readonly Collider playerCollider;
    public readonly PlayerHealth health;
    public readonly AudioEmission emission;
    public readonly AudioSource speaker;
    public readonly LoadScene menu;
    public readonly VerticalMovingPlatform platform;
    public readonly itsreallyrainingmen spawner;
    public readonly TuningFork fork;
    public readonly ParticleSystem effects;
    public readonly ToneWall wall;
    public readonly GameObject trap = new GameObject("Trap");
    public readonly ResonanceListener king;

    public ExampleScene()
    {
        player.AddComponent<JalberoTestMovement>();
        playerBody = player.AddComponent<Rigidbody>();
        playerCollider = player.AddComponent<Collider>();
        health = player.AddComponent<PlayerHealth>();
        emission = player.AddComponent<AudioEmission>();
        speaker = new GameObject("Speaker") { tag = "GameController" }.AddComponent<AudioSource>();
        menu = new GameObject("Menu").AddComponent<LoadScene>();
        platform = new GameObject("Platform").AddComponent<VerticalMovingPlatform>();
        spawner = new GameObject("Spawner").AddComponent<itsreallyrainingmen>();
        // The template the spawner copies; each copy is named "man(Clone)", the name the tests
        // count, while this template stays in the scene as "man".
        spawner.man = new GameObject("man");

        fork = new GameObject("Tuning fork").AddComponent<TuningFork>();
        fork.transform.position = new Vector3(10, 0, 0);
        GameObject emitter = new GameObject("TF Particle Emitter");
        emitter.transform.parent = fork.transform;
        effects = emitter.AddComponent<ParticleSystem>();

        GameObject wallObject = new GameObject("Tone wall");
        // The mount is only a parent; the trap test expects the trap to clear this parent and make
        // the wall's body non-kinematic.
        wallObject.transform.parent = new GameObject("Wall mount").transform;
        wallObject.AddComponent<Renderer>();
        wallObject.AddComponent<AudioSource>();
        wallObject.AddComponent<Rigidbody>().isKinematic = true;
        wall = wallObject.AddComponent<ToneWall>();
        wall.C_mat = new Material { name = "C" };
        wall.D_mat = new Material { name = "D" };
        wall.F_mat = new Material { name = "F" };
        wall.G_mat = new Material { name = "G" };
        wall.Glass = new GameObject("Glass");
        (wall.CPitch, wall.DPitch, wall.FPitch, wall.GPitch) = (1f, 1.125f, 1.333f, 1.5f);
        trap.AddComponent<Trap>().toneWall = wallObject;

        GameObject kingObject = new GameObject("King");
        kingObject.AddComponent<Rigidbody>();
        kingObject.AddComponent<EnemyAudioEmission>();
        king = kingObject.AddComponent<ResonanceListener>();
        king.isKing = true;
        king.deathObject = new GameObject("Death");
        king.credits = new GameObject("Credits");
        king.creditsPos = new GameObject("Credits position").transform;
    }

    public static void Send(string message)
    {
        // ToList takes a snapshot, since a script can Instantiate or Destroy objects during the
        // loop and changing the list mid-foreach would throw; objects made during this send get
        // the message only on the next one.
        foreach (GameObject obj in GameObject.scene.ToList())
        {
            obj.SendMessage(message);
        }
    }

    public static int Count(string name)
    {
        return GameObject.scene.Count(obj => obj.name == name);
    }

    /// <summary>
    /// Holds the keys, moves time on and sends Update to every live script; the player's
    /// Rigidbody then holds only this frame's force.
    /// </summary>
    public void Frame(float deltaTime, params KeyCode[] keys)
    {
        Input.SetKeys(keys);
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        // AddForce only adds, so without this one frame's 350 jump force would still be read in
        // the next.
        playerBody.force = default;
        Send("Update");
    }
}
