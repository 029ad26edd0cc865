using UnityEngine;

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
    
	[System.Serializable]
	public class SpecialAttackInfo {
		public int numberToCreate;
		public BlockGroup blockToCreate;
		public BlockAttachmentType attachmentToCreate;
	}
    
    void OnEnable () {
    }
}
