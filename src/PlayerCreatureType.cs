using UnityEngine;

public class PlayerCreatureType : CreatureType
{
	public PlayerCreature playerCreaturePrototype;
	public LocString myName;
	public LocString description;
	public LocString specialPowerDescription;
	public UISpriteContainer specialPowerIcon;
	public int tier;
	
	public float damageMultiplier;
	
	public SpecialAttack[] specialAttacks;
	public LevelUpCost[] levelUpCosts;
	
	[System.Serializable]
	public class SpecialAttack
	{
		public int minDestroyedBlockCount;
		public int minBugLevel;
		public SpecialAttackInfo specialAttackInfo;
	}
	
	[System.Serializable]
	public class ResourceCost
	{
		public int resourceType;
		public int amount;
	}
	
	[System.Serializable]
	public class LevelUpCost : PerLevelEntry.Entry
	{
		public ResourceCost[] costs;
	}
}
