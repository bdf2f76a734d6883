// Stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// Makes a copy of the object and its components at that place and adds it to the scene.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new GameObject(original.name + "(Clone)");
        copy.tag = original.tag;
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        foreach (Component component in original.components)
        {
            Component clone = (Component)component.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        return copy;
    }

    public static void Destroy(GameObject obj)
    {
        GameObject.scene.Remove(obj);
    }
}
