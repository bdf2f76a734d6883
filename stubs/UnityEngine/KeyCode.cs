// Stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public enum KeyCode
{
    A,
    D,
    Space,
    Escape
}
