// Stand-in for the Unity engine, not the engine.
using System;

namespace UnityEngine;

public class HeaderAttribute : Attribute
{
    public HeaderAttribute(string header)
    {
    }
}
