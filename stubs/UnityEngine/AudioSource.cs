// Stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public class AudioSource : Component
{
    public float pitch = 1;
    public bool isPlaying { get; private set; }

    public void Play()
    {
        isPlaying = true;
    }
}
