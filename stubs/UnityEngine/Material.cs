// Stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public class Material : Object
{
}
