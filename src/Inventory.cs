/*
 * Keeps the player's stock of gems, keys, energy, fusion resources and bugs, plus the bugs picked
 * for the team. Each InventoryBug stores only a bug class and a level. Its current form comes from
 * PlayerCreatureType.GetFromBugClass, and its element, damage, evolve state and level-up costs all
 * follow from that form. The allInventoryItems property turns the gem count and the
 * fusionResources array into one list of items.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using com.dev.iron.elements;

public class Inventory
{
	/// <summary>
	/// A bug the player owns, stored as a loot reward. The class carries the
	/// Persistence.PersistClass attribute.
	/// </summary>
	[Persistence.PersistClass]
	public class InventoryBug : LootTable.Reward
	{
		public string bugClass;
		/// <summary>
		/// Used as an index into form.levelUpCosts, so it must stay within that list's range
		/// whenever costs are read.
		/// </summary>
		public int level;
		public bool isInFusion;

		// Set on an entry that stands for a form the bug has not reached yet
		public PlayerCreatureType nextLevelDestinationPlayerCreatureType;

		/// <summary>
		/// Looked up again on every access and never cached, so changing level or bugClass at once
		/// changes element, damage and costs.
		/// </summary>
		private PlayerCreatureType form
		{
			get { return PlayerCreatureType.GetFromBugClass(bugClass, level); }
		}

		public ElementType element
		{
			get { return form.element; }
		}

		public bool IsAtMaxLevel
		{
			// Uses >=, so a level above the shared cap also counts as max.
			get { return level >= SharedCreatureData.Instance.playerCreatureMaxLevel; }
		}

		// The bug's level has brought it a new form
		public bool IsReadyForEvolve
		{
			// Compares the form at this level with the form one level below. For example, if
			// levels 4 and 5 map to different forms, a bug at level 5 is ready and a bug at level
			// 6 is not.
			get { return form != PlayerCreatureType.GetFromBugClass(bugClass, level - 1); }
		}

		public bool IsNextLevelDestinationFiend
		{
			get { return nextLevelDestinationPlayerCreatureType != null; }
		}

		// A special attack unlocks at the bug's level
		public bool HasSpecialAttack()
		{
			// Matches minBugLevel exactly, so this is true only at the level where an attack
			// unlocks, not at later levels.
			return form.specialAttacks.Any(attack => attack.minBugLevel == level);
		}

		public int damageForAction(Action action)
		{
			// Damage is form multiplier × base damage × levelMultiplier^level, and the int cast
			// truncates it toward zero. For example, 1.5 × 10 × 1.1² = 18.15 gives 18.
			return (int)(form.damageMultiplier * action.damage.baseValue * System.Math.Pow(action.damage.levelMultiplier, level));
		}

		public int CostForIngredientToEvolve(InventoryIngredient ingredient)
		{
			// Adds up every cost entry at the current level whose resource type matches the
			// ingredient, and gives 0 when none match. Unlike CheckIfCanLevelUp, it does not check
			// IsAtMaxLevel before indexing.
			return form.levelUpCosts[level].costs.Where(cost => cost.resourceType == ingredient.resourceType).Sum(cost => cost.amount);
		}

		// Fills needed with the next level's costs and answers whether have covers them
		public bool CheckIfCanLevelUp(IList<IInventoryItemType> have, IList<InventoryItemAmount> needed)
		{
			// Returns before levelUpCosts[level] is read, so a max-level bug leaves needed
			// untouched.
			if (IsAtMaxLevel)
				return false;

			var canLevelUp = true;
			// Every cost is added to needed even once canLevelUp is false, and needed is never
			// cleared, so the caller must pass an empty list. Each cost is checked on its own
			// against a single ingredient item. For example, two costs of 3 of the same type both
			// pass with only 5 in hand.
			foreach (var cost in form.levelUpCosts[level].costs)
			{
				// The ingredient's count of 0 only marks the resource type; the amount needed goes
				// in InventoryItemAmount.
				needed.Add(new InventoryItemAmount(new InventoryIngredient(cost.resourceType, 0), cost.amount));
				canLevelUp &= have.OfType<InventoryIngredient>().Any(item => item.resourceType == cost.resourceType && item.count >= cost.amount);
			}
			return canLevelUp;
		}
	}
	
	private class InventoryBugLevelSorter : IComparer<InventoryBug>
	{
		/// <summary>
		/// Sorts bugs by level in ascending order. A null bug throws a NullReferenceException.
		/// </summary>
		public int Compare(InventoryBug x, InventoryBug y)
		{
			return x.level.CompareTo(y.level);
		}
	}
	
	public bool hacked;
	public bool hasReceivedMalariaNoMoreReward;
	public bool hasFirstFacebookLoginReward;
	public bool hasApprovedCoppa;
	public bool hasCloudSave;
	public int gems;
	public int gemRareRewardCounter;
	private int energyBarCap;
	/// <summary>
	/// Indexed by resource type: the array position is the type number used by allInventoryItems
	/// and FusionResourcesAdd.
	/// </summary>
	public int[] fusionResources;
	public int[] fusionResourcesRareRewardCounter;
	public int keys;
	public int keysCap;
	public int energy;
	public int energyCapRewardCounter;
	public int energyCapPaidIncreaseCounter;
	public int recentGemPurchaseTotal;
	public IList<InventoryBug> bugInventory;
	public IList<LootData> selectedBugTypes;
	public IList<InventoryBug> selectedBugs;
	public float energyRefillTimerRemainingSeconds;
	public IList<string> hasExecutedThese;
	public bool isFTUEDisabled;
	public int mapGatesPassedUntil;
	private int energyCapDefault;
	
	// The gems and the fusion resources, with the counts the inventory holds
	public IList<InventoryItem> allInventoryItems
	{
		get
		{
			// Gems always come first, followed by resource types 0 to n−1 in order. A new list is
			// built on each read, so editing it does not change the fields.
			var items = new List<InventoryItem> { new InventoryItem("gems", gems) };
			for (int type = 0; type < fusionResources.Length; type++)
				items.Add(new InventoryIngredient(type, fusionResources[type]));
			return items;
		}
	}
	
	private static bool SHOW_BUG_LOGS;
	private static Dictionary<string, int> hs;
	
	//////////////////////
	//PERSISTENCE
	//////////////////////
	private static readonly string SaveVersionName = null;
	
	public void Read(Persistence persistence, Persistence deviceSpecificPersistence)
	{
	}

	public void Persist(Persistence persistence, Persistence deviceSpecificPersistence)
	{
	}
	
	public void ResetAndPersist(Persistence persistence, Persistence deviceSpecificPersistence)
	{
	}
	
	public void ResetHasExecutedTheseAndPersist(Persistence persistence)
	{
	}
	
	public void ResetFiendsAndPersist(Persistence persistence)
	{
	}
	
	private readonly static string HACKED = null;
	private readonly static string HAS_RECEIVED_MALARIA_NO_MORE_REWARD = null;
	private readonly static string HAS_FIRST_FACEBOOK_LOGIN_REWARD = null;
	private readonly static string HAS_APPROVED_COPPA = null;
	private readonly static string HAS_CLOUD_SAVE = null;
	
	private readonly static string ENERGY = null;
	private readonly static string ENERGY_REFILL_TIMER = null;
	private readonly static string ENERGY_BAR_CAP = null;
	private readonly static string ENERGY_CAP_REWARD_COUNTER = null;
	private readonly static string ENERGY_CAP_PAID_INCREASE_COUNTER = null;
	private readonly static string GEMS = null;
	private readonly static string GEMS_RARE_REWARD_COUNTER = null;
	private readonly static string KEYS = null;
	private readonly static string KEYS_CAP = null;
	private readonly static string FUSION_RESOURCE = null;
	private readonly static string FUSION_RESOURCE_RARE_REWARD_COUNTER = null;
	private readonly static string LAST_GEM_PURCHASE_TIME = null;
	private readonly static string RECENT_GEM_PURCHASE_TOTAL = null;
	private readonly static string MAP_GATES_PASSED_UNTIL = null;
	private readonly static string FIEND_INVENTORY = null;
	private readonly static string FIEND_SELECTED_TEAM = null;
	
	private void UpdateSaveIfNeeded(Persistence persistence)
	{
	}
	
	//////////////////////
	//EXECUTE ONCE
	//////////////////////
	static readonly public string HasExecutedPrefix = null;
	
	public void SetHasExecuted(string id)
	{
	}

	public void SetHasExecuted(string id, bool value)
	{
	}
	
	//////////////////////
	//ENERGY
	//////////////////////
	public void EnergyCapIncrease(int amount, bool fillEnergy)
	{
	}
	
	public void SetEnergyBarCap(int amount)
	{
	}
	
	public void EnergyFill()
	{
	}

	public void EnergyAdd(int amount)
	{
	}
	
	public void EnergyReset()
	{
	}
	
	private void EnergyRestaryRefillTimer()
	{
	}
	
	public void EnergyUpdate()
	{
	}
	
	public void Update(float deltaTime)
	{
	}
	
	//////////////////////
	//KEYS
	//////////////////////
	public void KeysAdd(int amount)
	{
	}

	private void KeysSet(int amount)
	{
	}
	
	public void KeysReset()
	{
	}

	//////////////////////
	//GEMS
	//////////////////////
	public void GemsAdd(int amount, bool iAP)
	{
		// Nothing clamps the total, so a negative amount takes gems away and can make the total
		// negative.
		gems += amount;
	}

	private void GemsSet(int amount)
	{
	}
	
	public void GemsReset()
	{
	}

	//////////////////////
	//FUSION MATERIALS
	//////////////////////
	public void FusionResourcesAdd(int amount, int type)
	{
		// type must be a valid array index, or the add throws an IndexOutOfRangeException.
		fusionResources[type] += amount;
	}
	
	public void FusionResourcesReset()
	{
	}
	
	//////////////////////
	//SOKOBAN MAP GATES
	//////////////////////
	public void PassedMapGate(int level)
	{
	}

	//////////////////////
	//FIENDS - ACCESSOR
	//////////////////////
	public void DeleteFiend(PlayerCreatureType fiend)
	{
	}

	//////////////////////
	//EQUIP BUGS TO FIENDS
	//////////////////////
	public void SelectBug(int bugInventoryIndex)
	{
	}
	
	public void SelectBug(LootTable.Reward bugReward)
	{
	}
	
	public void SelectNextBugForElement(ElementType element)
	{
	}
	
	public void UnselectBugWithElement(ElementType element)
	{
	}
}
