using UnityEngine;

public class SharedCreatureData : MonoBehaviour {

	// Maximum level of player creatures 
	public int playerCreatureMaxLevel;

	// Incubation cost/time for each player creature level. Mind the index to bugInfoItemLevel-Array has to be same
	// as the index to playerCreatureLevelBuildTimes and playerCreatureLevelHurryInstantCosts-Array!
	public int[] playerCreatureLevelIncubationTimes;

	// Building cost for each bug infos. Mind the index to bugInfoItemLevel-Array has to be same
	// as the index to playerCreatureLevelBuildingTimes and playerCreatureLevelBuildingCosts-Array
	public int[] playerCreatureLevelHurryCosts;
	

	#region Singleton
	static SharedCreatureData  instance;

	/// <summary>
	/// Null until Awake; the last instance to wake replaces any earlier one.
	/// </summary>
	public static SharedCreatureData Instance {
		get { return instance; }
	}
	
	void  Awake (){
		// Assigned in Awake, so other scripts should read Instance from Start on, not from their
		// own Awake.
		SharedCreatureData.instance = this;
	}
	#endregion

}
