/*
 * A ScriptableObject type nesting a serializable Data class that holds nothing.
 */
using UnityEngine;

public class PictureType : ScriptableObject
{
    [System.Serializable]
    public class Data
    {
    }
}
