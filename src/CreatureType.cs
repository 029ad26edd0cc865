/*
 * Holds one creature's settings as a Unity asset: its element, sound clips, per-level visuals, and
 * a gem link. Every enabled instance is recorded in a shared static list that subclasses search.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreatureType : ScriptableObject {
    public ElementType element;

    public AudioClipWithProperties sfxAttack;
    public AudioClipWithProperties sfxGettingHit;
    public AudioClipWithProperties sfxDying;
    public AudioClipWithProperties sfxVictory;

    public Visualization[] visualization;

    [System.Serializable]
    public class Visualization : PerLevelEntry.Entry
    {
        public Texture texture;
        public LocString specialPowerDesctiption;
    }
    
	/// <summary>
	/// CreatureManager picks up to numberToCreate random blocks. When attachmentToCreate is set, it
	/// is used and blockToCreate is ignored.
	/// </summary>
	[System.Serializable]
	public class SpecialAttackInfo {
		public int numberToCreate;
		public BlockGroup blockToCreate;
		public BlockAttachmentType attachmentToCreate;
	}
    
    // The creature type assets loaded so far
    protected static readonly List<CreatureType> loaded = new List<CreatureType>();

    // The gem this creature stands for, if it is a gem
    public CreatureType gemType;

    public bool IsGem {
        get { return gemType != null; }
    }

    void OnEnable () {
        // Each enable appends this asset, so PlayerCreatureType.GetFromBugClass finds a type only
        // after its OnEnable has run.
        loaded.Add(this);
    }
}
