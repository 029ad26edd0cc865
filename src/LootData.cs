/*
 * Declares an empty ScriptableObject type with no fields of its own.
 */
using UnityEngine;

public class LootData : ScriptableObject
{
}
