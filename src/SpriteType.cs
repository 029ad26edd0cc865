/*
 * A ScriptableObject asset type that declares no fields or methods of its own.
 */
using UnityEngine;

public class SpriteType : ScriptableObject
{
}
