// Stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public class Renderer : Component
{
    public Material material;
}
