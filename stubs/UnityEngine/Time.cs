// Stand-in for the Unity engine, not the engine.
namespace UnityEngine;

/// <summary>
/// Set by the host before each frame.
/// </summary>
public static class Time
{
    public static float deltaTime;
    public static float time;
}
