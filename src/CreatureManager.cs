using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class CreatureManager : MonoBehaviour {
    
    public Theme.ParallaxLayerSettings[] backgroundParallaxLayerSettings;
    
	// Calculates the damage of player creature attack. Variables:
	// base              = elementDamageMultiplier
	// attackPower       = multiplies with the number of destroyed blocks of the associated creature's elementType
	// gainedLevel       = power also dependent on the gained level of the player creature
	// levelMultiplier   = Factor by which the baseValue of the formula is increased or decreased per associated Creature Level.
	//     (levelMultiplier of 1 means that the baseValue will stay the same through all Creatures Levels,
	//      a levelMultiplier of 0.9 the baseValue will sink by 10% per LevelUp)
	public Formula playerCreatureDamageFormula;
    
	// Just a little helper for game balancing. What ElementDamage-Multiplier shall a enemy creature receive
	// when the player sends an elementType which is not the players creature elementType?
	public float defaultDamageMultiplierForMissingFiend;
    
    // Locations at which player creature slots will be instaniated
	public FiendSlots[] playerCreatureSlots;

	/// Creatures using the skinned mesh render don't need to be moved vertically, but creatures using 
	/// a image/texture based render don't have the anchor point in the middle of them. That's why 
	/// smoothmoves creatures don't want to be shifted while non smoothsmoves want to be shifted
	public float playerCreatureVerticalShiftForSprites;
	public float playerCreatureVerticalShiftForAnimations;
    
	public float playerCreatureVerticalShiftForChargeMeter;
	
	// Animations of creature. E.g. "defend/extinct/throw/dance (extreme glory)"
	public Creature.CharacterAnimation creatureIdleAnimation;
	public Creature.CharacterAnimation creatureAttackAnimation;
	public Creature.CharacterAnimation creatureChargeAnimation;
	public Creature.CharacterAnimation creatureThrowAnimation;

	public Creature.CharacterAnimation playerCreatureVictoryAnimation;

	// Locations at which enemy creature slots will be instaniated
	public Transform[] enemyCreatureSlots;
	
	// Flinch animation. Happens when a enemy creature get hit by the player
	public Creature.CharacterAnimation enemyCreatureFlinchAnimation;
	
	// Clones of the red squares indicating which enemy is getting hit
	public float enemyCreatureDamageEffectSizeMin;
	public float enemyCreatureDamageEffectSizeIncrement;
	
	// shift where the enemy creatures gets instanted
	public float enemyCreatureVerticalOffset;

	public bool replaceDyingSlugsIfTheyAreNotObjective;

	// Just a little helper for game balancing. What ElementDamage-Multiplier shall an enemy creature receive
	// when an elementType didn't got declared as an elementDamageMultiplier
	public float enemyCreatureDefaultElementDamageMultiplier;
	
    // Waiting time (in seconds) before a slug is getting replaced
	public float enemySwapDelay;

	public float slugMoveTime;

	List<Creature> playerCreatures;
	List<Creature> enemyCreatures;

	float slugMoveTimeLeft;

	int slugKillCountInLastTurn;

	bool victorySequence;
	
	float bugPanelY;
	
	
	#region Singleton
	static CreatureManager instance;
	#endregion

	/// <summary>
	/// One shared generator, so repeated attacks in quick succession do not get the same time-based
	/// seed.
	/// </summary>
	static readonly System.Random random = new System.Random();

	/// <summary>
	/// Serializable so the slot list can be edited in the inspector.
	/// </summary>
	[System.Serializable]
	public class FiendSlots{
		public Transform transform;
		public ElementType elementType;
	}
	
	void Awake ()
	{
		// The most recent Awake wins; the lists below exist from here on, before any Start or Add
		// call.
		instance = this;
		playerCreatures = new List<Creature>();
		enemyCreatures = new List<Creature>();
	}
	
	void Start()
	{
		// Data.currentLevel must be set before this scene starts, or this line throws.
		var enemyTypes = Data.currentLevel.enemyCreatures;
		// Enemy i goes into enemyCreatureSlots[i], so there must be at least as many slots as
		// enemy types.
		for (int i = 0; i < enemyTypes.Length; i++)
		{
			var enemy = Instantiate(enemyTypes[i].enemyCreaturePrototype);
			// The parent is set first so that localPosition is relative to the slot.
			enemy.transform.parent = enemyCreatureSlots[i];
			enemy.transform.localPosition = new Vector3(0, enemyCreatureVerticalOffset, 0);
			// levelInfo is indexed by Data.currentLevelNumber, so every enemy type needs an entry
			// at that index.
			enemy.Init(enemyTypes[i], enemyTypes[i].levelInfo[Data.currentLevelNumber]);
			Add(enemy);
		}
	}
	
	void OnDisable()
	{
	}
	
	public void Add(Creature creature)
	{
		// Anything that is not a PlayerCreature is stored as an enemy.
		if (creature is PlayerCreature)
			playerCreatures.Add(creature);
		else
			enemyCreatures.Add(creature);
	}
	
	public void Remove(Creature creature)
	{
		// Removes from both lists; a creature in neither is ignored.
		playerCreatures.Remove(creature);
		enemyCreatures.Remove(creature);
	}

	// Every enemy (or the one given) whose counter attack is due carries out its special attack on the board:
	// due every turnsCount moves since its last one, at most attackLimit times. Answers whether one attacked.
	public bool AttackWithCreature(int returnCode, Creature creature)
	{
		var turn = Level.instance.gameplaySceneManager.blockManager.stateBlockMatch.moveCount;
		var attackHappened = false;

		// Iterates over a copy, so the list may change during the loop. Every entry is cast to
		// EnemyCreature, and any other type throws InvalidCastException.
		foreach (EnemyCreature enemy in enemyCreatures.ToList())
		{
			var attack = enemy.levelInfo.attack;
			// turnOfLastSpecialAttack starts at 0. With turnsCount 3 and a last attack on move 4,
			// the next one comes on move 7. An attackLimit of 0 never attacks.
			if ((creature != null && enemy != creature)
				|| turn - enemy.turnOfLastSpecialAttack < attack.turnsCount
				|| enemy.amountOfSpecialAttacksWhichAreAlreadyExecuted >= attack.attackLimit)
				continue;

			// The attack runs before the counters are updated, so its effect is counted for this
			// turn.
			CarryOutSpecialAttack(attack.specialAttackInfo);
			enemy.SpecialAttackExecuted(turn);
			attackHappened = true;
		}
		return attackHappened;
	}

	// numberToCreate blocks that lack it get the attachment, or become blocks of the group
	void CarryOutSpecialAttack(CreatureType.SpecialAttackInfo info)
	{
		var blockManager = Level.instance.gameplaySceneManager.blockManager;
		// Null cells are skipped. A random order followed by Take picks distinct blocks, and when
		// there are fewer candidates than numberToCreate, all of them are hit.
		var targets = blockManager.blocks.data.Cast<Block>()
			.Where(block => block != null && (info.attachmentToCreate != null
				? !block.attachments.Any(attachment => attachment.type == info.attachmentToCreate)
				: !info.blockToCreate.blockTypes.Contains(block.data)))
			.OrderBy(block => random.Next()).Take(info.numberToCreate).ToList();

		foreach (var block in targets)
		{
			// A set attachment takes priority, and blockToCreate is then ignored.
			if (info.attachmentToCreate != null)
			{
				blockManager.stateBlockMatch.AddAttachmentWithTypeToBlock(info.attachmentToCreate, block);
				continue;
			}
			// Coordinates are read before UnregisterBlock, so the new block takes the same cell.
			var gridX = (int)block.gridX;
			var gridY = (int)block.gridY;
			blockManager.UnregisterBlock(block, false);
			blockManager.CreateBlock(info.blockToCreate, gridX, gridY);
		}
	}
	
	public void NotifyFirstSlug()
	{
		
	}

	public void SetCreatureCharge(ElementType elementType, bool stateForElementType, Level.Team team) 
	{
	}
	
	public void SetCreatureAttack(ElementType element, bool state, Level.Team team) 
	{
    }

    public void MatchOver()
	{
	}
	 
	void LateUpdate() 
	{
	}
	
	public void UpdateHitPower(float[] precalculatedHitPower, float[] precalculatedChargePower) 
	{
	}
	
	public void ResetSpecialAttackCounters() 
	{
    }
}
