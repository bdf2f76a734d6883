// Stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }
}
