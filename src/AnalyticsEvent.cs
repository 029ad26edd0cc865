using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Wrapping GameAnalytics and ChartBoost
/// </summary>
public class AnalyticsEvent {
	
	/// <summary>
	/// Category a design or business event is filed under; every NewDesignEvent and
	/// NewBusinessEvent overload takes one.
	/// </summary>
	private enum GameEventType {
        Player,
        Gameplay
    }
	
	// names of GameDesignEvents (not in the lists above because they are only used in this class
	private enum PurchaseAnalyticsEvent {
        /// <summary>
        /// Members rely on implicit values, so reordering them changes the int each one stands for.
        /// </summary>
        GemPack,
        EnergyFill,
        MoreMoves
    }
	
	/// <summary>
	/// Static and initialised to false, so the value is shared by every call for the whole app
	/// session.
	/// </summary>
	private static bool isAppGenuineCached = false;
    
    public static void Init () {
    }
	
    /// <summary>
    /// Method to track a new event.
    /// GameAnalytics uses a design event to track all our inhouse-analytics
    /// </summary>
    /// <param name="eventName">Event name. If using the categorized system, set this to a category.</param>
    /// <param name="parameters">Optional list of parameters.</param>
    private static void TrackEvent (string eventName, Dictionary<string, string> parameters = null) {
    }

    /// <summary>
    /// Takes the item, not a price, so any amount has to be read from the PurchasableItem.
    /// </summary>
    private static void TrackRevenue (PurchasableItem iap) {

    }

    /// <summary>
    /// Parameters carry whether the rate lookup succeeded, the rate, the item it was for and the
    /// target currency code.
    /// </summary>
    private static void GotExchangeRate (bool success, float exchangeRate, PurchasableItem iap, string isoCurrencySymbolTo) {
    }

    /// <summary>
    /// Overload without a value; the next one adds a float eventValue.
    /// </summary>
    private static void NewDesignEvent (GameEventType eventType, string eventPrefix, string eventSuffix) {
    }

    private static void NewDesignEvent (GameEventType eventType, string eventPrefix, string eventSuffix, float eventValue) {
    }

    /// <summary>
    /// Overload keyed by the IAP id string; the next one takes the PurchasableItem itself.
    /// </summary>
    private static void NewBusinessEvent (GameEventType eventType, string eventPrefix, string iapId) {
    }

    private static void NewBusinessEvent (GameEventType eventType, string eventPrefix, PurchasableItem iap) {
    }



    // LOGIN towards Analytics =======================================================================================================================
    /// <summary>
    /// CALL AT GameScreen.Entered
    /// </summary>
    public static void NewUser(GA_User.Gender gender, int? birth_year, int? friend_count) {
    }
    
    /// <summary>
    /// called if purchase receipt couldn't be verified
    /// </summary>
    public static void HackedIAP(PurchasableItem iap) {
    }
    
    /*****************************************
     ** progress, eg. levels
     *****************************************/
    public static void UpdatePlayerProgress () {
    }

    /*****************************************
     ** resources and currencies: source/sink
     *****************************************/
    public static void PlayerGemsGained (int num) {
    }
    /// <summary>
    /// Sink counterpart of PlayerGemsGained; num is a count of gems, not a balance.
    /// </summary>
    public static void PlayerGemsConsumed (int num) {
    }

    /// <summary>
    /// resourceType is a plain int, the same kind of key
    /// PlayerCreatureType.ResourceCost.resourceType uses.
    /// </summary>
    public static void PlayerResourceGained (int resourceType, int num) {
    }
    public static void PlayerResourceConsumed (int resourceType, int num) {
    }

    public static void PlayerPurchasedResources (Inventory.InventoryBug fiendType) {
    }

    // Fiend Leveling ========================================================================
    public static void PlayerFiendLeveledUp (Inventory.InventoryBug fiendType) {
    }
    // IAPs ========================================================================
    public static void PlayerPurchasedGemPack (PurchaseEvent purchase) {
    }

    /// <summary>
    /// Each IAP kind has its own entry point, matching the members of PurchaseAnalyticsEvent.
    /// </summary>
    public static void PlayerPurchasedEnergyFill (PurchaseEvent purchase) {
    }
    
    public static void GameplayPurchasedMoreMoves (PurchaseEvent purchase) {
    }
    
    /// <summary>
    /// valid carries the receipt check outcome; HackedIAP is the public entry for a receipt that
    /// could not be verified.
    /// </summary>
    private static void VerifyReceiptCallback(bool valid, PurchaseEvent purchase, System.Object custom)
    {
    }

    public static void PlayerIAPPurchased (PurchaseEvent purchase) {
    }

    /// <summary>
    /// Cancelled and failed purchases are reported separately and take the item, not a
    /// PurchaseEvent.
    /// </summary>
    public static void PlayerIAPPurchaseCancelled (PurchasableItem item) {
    }

    public static void PlayerIAPPurchaseFailed (PurchasableItem item) {
    }

    public static void PlayerIAPShopOpened (string iapShopId) {
    }

    public static void GameplayPurchasedRescueExtraPicks (int amount) {
    }

    public static void PlayerPurchasedEnergyCapIncrease () {
    }

    /*****************************************
     ** Rescue
     *****************************************/
    public static void GameplayCollectedGems (int amount) {
    }

    public static void GameplayCollectedResource (int resourceType, int amount) {
    }

    public static void GameplayCollectedRescueGems (int amount) {
    }

    public static void GameplayCollectedRescueResource (int resourceType, int amount) {
    }

    public static void GameplayCollectedRescueFiend (Inventory.InventoryBug fiendType) {
    }

    public static void GameplayCollectedRescueEnergyFill (int amount) {
    }

    public static void GameplayCollectedRescueEnergyCapIncrease (int amount) {
    }

    public static void GameplayCollectedRescueEmpty () {
    }

    /*****************************************
     ** GAMEPLAY level starts and ends
     *****************************************/
    public static void GameplayLevelStarted (IList<Inventory.InventoryBug> usedFiends) {
    }
    
    /// <summary>
    /// turnsUsedOfAllowancePct is turnsUsed / turnLimit, so 12 turns of a 20-turn limit gives 0.6,
    /// not 60.
    /// </summary>
    public static void GameplayLevelEnded (
        // completion status:
        bool won, int turnsUsed, float playTime,

        // player performance
        Dictionary<ElementType, int> blocksCollected, float averageMatchSize, int slugsDefeated,
        int fiendSpecialAttacksUsed, int slugSpecialAttacksUsed,

        // were there alternative goals: turnsUsed / turnLimit
        float turnsUsedOfAllowancePct,
        float slugsDefeatedOfTargetPct,
        Dictionary<ElementType, float> blocksCollectedOfTargetPct
        
    ) {
    }
}
