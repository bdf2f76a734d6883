// Stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public class WaitForSeconds
{
    /// <summary>
    /// How long the host waits before it steps the coroutine on.
    /// </summary>
    public readonly float seconds;

    public WaitForSeconds(float seconds)
    {
        this.seconds = seconds;
    }
}
