// Stand-in for the Unity engine, not the engine.
using System;

namespace UnityEngine;

public class SerializeField : Attribute
{
}
