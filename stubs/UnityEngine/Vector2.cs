// Stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public struct Vector2
{
    public float x;
    public float y;

    public Vector2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }

    public static Vector2 left => new Vector2(-1, 0);
    public static Vector2 right => new Vector2(1, 0);
    public static Vector2 up => new Vector2(0, 1);

    public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);

    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}
