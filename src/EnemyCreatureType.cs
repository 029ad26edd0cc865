/*
 * Extends a creature type with the prefab that enemies are cloned from, plus per-level health,
 * rewards, element damage multipliers and counter attack.
 */
using UnityEngine;

public class EnemyCreatureType : CreatureType
{
	public EnemyCreature enemyCreaturePrototype;
	
	public LevelInfo[] levelInfo;
	
	[System.Serializable]
	public class LevelInfo : PerLevelEntry.Entry
	{
		public int health;
		public int[] resourceRewards;
		public ElementDamages[] elementDamages;
		public CounterAttack attack;
	}
	
	[System.Serializable]
	public class ElementDamages
	{
		public ElementType element;
		public float damageMultiplier;
	}
	
	[System.Serializable]
	public class CounterAttack
	{
		/// <summary>
		/// An attack is due once this many moves have passed since the last one. For example,
		/// turnsCount 3 with the last attack at move 2 fires at move 5.
		/// </summary>
		public int turnsCount;
		public SpecialAttackInfo specialAttackInfo;
        public int attackLimit;
        public float smartTarget;
    }
}
