using UnityEngine;
public class Data {
	
    /** The amount of levels. Is set at the PlayerProfileScreen */
    public static int numberOfLevels = 0;
    
    /** The level which gets actual played or just has been played in the last match. 
     *  This variable is used by the gameplay screens and should always be kept up to date since a lot of actions
     *  depend on the data at the currently played level */
    public static LevelData currentLevel = null;
    /// <summary>
    /// Used as the index into EnemyCreatureType.levelInfo when enemies spawn, so it must be in
    /// range.
    /// </summary>
    public static int currentLevelNumber = 0;
    public static bool currentLevelIsNotBeatenBefore = false;

    /** Needed for the Bug Upgrade Overlay */
    public static ElementType bugSelectElement; 
    /** to which the properties of the above bugSelectElment gets assigned */
    public static Inventory.InventoryBug bugSelectedForFusing;
    
    // Rescue stats
    public static int lastLevelScore;
    public static int lastLevelGems;
    public static int lastLevelKeys;
    /// <summary>
    /// Null until assigned, unlike the int stats above, which default to 0.
    /// </summary>
    public static int[] lastLevelResources;
}
