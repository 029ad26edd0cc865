using UnityEngine;
using System;

[Serializable]
public class Formula{
	public float baseValue;
	public float levelMultiplier;
}

public class EconomyData : MonoBehaviour{

	public string extraMovesIAPId;

	public int extraMovesOfferAmount;
	/// <summary>
	/// Separate amount for extra moves granted through a video instead of the IAP.
	/// </summary>
	public int extraMovesOfferAmountViaVideo;

	public int amountOfGemsForFacebookLogin;
	public int amountOfGemsForMalariaNoMore;

	public string gemCurrencyName;
	public int gemsStartValue;
	public int gemPurchaseCapTotalAmount;
	public int gemPurchaseCapDuration;
	public bool giveGemsForRemainingMoves;

	public GemOffer[] gemOffers;
	public PerLevelRareRewardCap[] bigGemRewardCap;

	// Fusion of resources. The resource cost increases with higher amounts of fusions
	public IncrementalCostPerLevel[] gemCostForFusionResources;
	/// <summary>
	/// The 0 and 1 suffixes give two parallel caps with the same per-level layout.
	/// </summary>
	public PerLevelRareRewardCap[] bigFusionResourceRewardCap0;
	public PerLevelRareRewardCap[] bigFusionResourceRewardCap1;

	public int rescueKeysDefaultAmount;
	public int rescueKeysReplayAmount;
	public int keyDefaultCap;
	public int rescueMapEntryGemPrice;
	// Mind the indices to the Level-arrays have to be the same as the level number
	// (e.g. 1st level and 1st index, 2nd level and 2nd index)
	public RescueKeyOffers[] rescueKeyOffers;

	public int energyCapDefault;
	public string energyFillingIAPId;
	/// <summary>
	/// In seconds, unlike gemPurchaseCapDuration, whose unit is not given.
	/// </summary>
	public int energyReFillTimeSeconds;

	// Mind the indices to the Level-arrays have to be the same as the level number
	// (e.g. 1st level and 1st index, 2nd level and 2nd index)
	public PerLevelEnergyConsumption[] energyConsumption;
	/// <summary>
	/// The per-level indexing rule stated above applies here too.
	/// </summary>
	public PerLevelEnergyCapOffers[] energyCapOffers;
	public PerLevelRareRewardCap[] energyCapRewardCap;
	
	public int gemCostForOpeningGates;
	public float gemCostForOpeningGatesMultiplier;
	

	// Singleton
	private static EconomyData instance;

	/// <summary>
	/// Null until Awake has run; the last EconomyData to wake replaces any earlier one.
	/// </summary>
	public static EconomyData Instance {
		get { return instance; }
	}

	void Awake(){
		instance = this;
	}
	void Start () {
	}
	
	[Serializable]
	public class PerLevelRareRewardCap : PerLevelEntry.Entry {
		public int rewardCap;
	}

	[Serializable]
	public class GemOffer{
		public string gemPackIAPId;
		public int amount;
	}

	[Serializable]
	public class RescueKeyOffer{
		public int rescueKeyAmount;
		public int priceInGems; // 0 is forbidden!!  Use this at "pick x five times to continue"-rule
	}

	[Serializable]
	public class RescueKeyOffers : PerLevelEntry.Entry {
		public RescueKeyOffer[] rescueKeyOffer;
	}

	[Serializable]
	public class PerLevelEnergyConsumption : PerLevelEntry.Entry
	{
		public int amount;
	}

	[Serializable]
	public class PerLevelEnergyCapOffers : PerLevelEntry.Entry
	{
		public int gemPrice;
		public int amount;
		public int offerCap;
	}

	[Serializable]
	public class IncrementalCostPerLevel
	{
		public CostModel[] costBrackets;
		
		[Serializable]
		public class CostModel{
			/// <summary>
			/// Level bounds and costs are floats, so fractional values are allowed.
			/// </summary>
			public float firstLevel;
			public float lastLevel;
			public float firstCost;
			public float lastCost;
		}
	}
}
