/*
 * Describes one form of a player bug class: its prefab, texts, tier, special attacks and per-level
 * upgrade costs. A static lookup picks a class's form for a level from all loaded creature types,
 * and each instance picks the special action unlocked at a level.
 */
using System.Linq;
using UnityEngine;

public class PlayerCreatureType : CreatureType
{
	public PlayerCreature playerCreaturePrototype;
	public string bugClass;
	// First level of the bug class that has this form
	public int minBugLevel;
	public string damageType;
	public int statsTotal;
	public Action[] actions;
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
		public Action action;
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

	// The form of the bug class for the level
	public static PlayerCreatureType GetFromBugClass(string bugClass, int level = 0)
	{
		// Among the loaded forms of the class with minBugLevel at most level, the highest wins.
		// Forms at 0 and 5 give the 5 form for level 7 and the 0 form for level 3; no match
		// returns null.
		return loaded.OfType<PlayerCreatureType>()
			.Where(type => type.bugClass == bugClass && type.minBugLevel <= level)
			.OrderBy(type => type.minBugLevel).LastOrDefault();
	}

	public Action GetSpecialAction(int level)
	{
		// Takes the last entry in array order with minBugLevel at most level, so entries should be
		// sorted ascending. Returns null when none qualifies.
		var specialAttack = specialAttacks.LastOrDefault(attack => attack.minBugLevel <= level);
		return specialAttack == null ? null : specialAttack.action;
	}
}
