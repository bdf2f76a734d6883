// Stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public class Rigidbody : Component
{
    public bool isKinematic;

    /// <summary>
    /// All that was pushed in, for the host to read and clear.
    /// </summary>
    public Vector3 force;

    public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
    {
        this.force = this.force + force;
    }
}
