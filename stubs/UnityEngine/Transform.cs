// Stand-in for the Unity engine, not the engine.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component
{
    /// <summary>
    /// Unlike Unity, position is stored alone and doesn't follow a moving parent.
    /// </summary>
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    private Transform parentTransform;
    private readonly List<Transform> children = new List<Transform>();

    public Transform parent
    {
        get { return parentTransform; }
        set
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }
    }

    public Vector3 forward => rotation * new Vector3(0, 0, 1);

    /// <summary>
    /// Moves along the object's own axes.
    /// </summary>
    public void Translate(Vector3 translation)
    {
        position = position + rotation * translation;
    }

    public Transform Find(string name)
    {
        return children.Find(child => child.gameObject.name == name);
    }
}
