using UnityEngine;

public class BlockAttachmentType : ScriptableObject
{
    /// <summary>
    /// This attachment's prototype gameobject containing attachment script
    /// </summary>
    public GameObject prototype;

    public SpriteType sprite;

    /// <summary>
    /// Starting health. It is also the first index into perHealthAnimationNames, so it must stay
    /// below that array's length.
    /// </summary>
    public int health;

    /// <summary>
    /// Array of names of spritesheet animations, indexed by attachment health
    /// </summary>
    public string[] perHealthAnimationNames;
}
