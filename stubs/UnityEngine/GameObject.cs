// Stand-in for the Unity engine, not the engine.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject : Object
{
    /// <summary>
    /// The live objects, in the order they were made; the engine's scene is global.
    /// </summary>
    public static readonly List<GameObject> scene = new List<GameObject>();

    public string tag = "Untagged";
    public readonly Transform transform = new Transform();
    internal readonly List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform.gameObject = this;
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }

    public static GameObject FindGameObjectWithTag(string tag)
    {
        return scene.Find(obj => obj.tag == tag);
    }

    /// <summary>
    /// Calls the method of that name, private ones too, on each script of this object, as the
    /// engine calls Start, Update and the trigger messages.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
        {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}
