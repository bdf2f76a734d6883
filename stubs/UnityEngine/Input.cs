// Stand-in for the Unity engine, not the engine.
using System.Collections.Generic;

namespace UnityEngine;

public static class Input
{
    private static HashSet<KeyCode> held = new HashSet<KeyCode>();
    private static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();

    /// <summary>
    /// The host names the keys held in the coming frame.
    /// </summary>
    public static void SetKeys(params KeyCode[] keys)
    {
        heldBefore = held;
        held = new HashSet<KeyCode>(keys);
    }

    public static bool GetKey(KeyCode key)
    {
        return held.Contains(key);
    }

    /// <summary>
    /// True only in the frame the key goes from up to held.
    /// </summary>
    public static bool GetKeyDown(KeyCode key)
    {
        return held.Contains(key) && !heldBefore.Contains(key);
    }
}
