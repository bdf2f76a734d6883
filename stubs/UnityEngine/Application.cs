// Stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public static class Application
{
    /// <summary>
    /// Set by Quit, for the host to act on.
    /// </summary>
    public static bool quitRequested;

    public static void Quit()
    {
        quitRequested = true;
    }
}
