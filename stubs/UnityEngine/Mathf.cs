// Stand-in for the Unity engine, not the engine.
using System;

namespace UnityEngine;

public static class Mathf
{
    public static float Clamp(float value, float min, float max)
    {
        return Math.Max(min, Math.Min(max, value));
    }

    /// <summary>
    /// Goes from 0 up to length and back down as t grows.
    /// </summary>
    public static float PingPong(float t, float length)
    {
        float repeated = t - MathF.Floor(t / (length * 2)) * length * 2;
        return length - Math.Abs(repeated - length);
    }
}
