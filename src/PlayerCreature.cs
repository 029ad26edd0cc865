using UnityEngine;
using SmoothMoves;

public class PlayerCreature : Creature
{	
	// first of the skinned mesh render will be used for the palette swap. 
	// Thats because we have only one skinned mesh and not several parts
	private SkinnedMeshRenderer smr;
    private PlayerCreatureType playerCreatureData_PRIVATE;
    /// <summary>
    /// Lazily caches data as PlayerCreatureType. If data is another type, 'as' yields null, and the
    /// cast is retried on every get.
    /// </summary>
    public PlayerCreatureType playerCreatureData
    {
        get
        {
            if (playerCreatureData_PRIVATE == null)
            {
                playerCreatureData_PRIVATE = data as PlayerCreatureType;
            }
            return playerCreatureData_PRIVATE;
        }
        // Setting this replaces the cached value without touching data.
        protected set { playerCreatureData_PRIVATE = value; }
    }
	
	public LootData  earnedFromLoot { get; protected set; }
	
	public bool  isDancing { get; protected set; }
	
	private int specialAttackChargeCounter_PRIVATE;
	private int specialAttackChargeCounterPrecalculate_PRIVATE;
	private int attackPowerPrecalculate_PRIVATE;
	
	/// <summary>
	/// Write-only from outside; the stored values are readable only inside this class.
	/// </summary>
	public int  specialAttackChargeCounter { set { specialAttackChargeCounter_PRIVATE = value; } }
	public int  specialAttackChargeCounterPrecalculate { set { specialAttackChargeCounterPrecalculate_PRIVATE = value; } }
	public int  attackPowerPrecalculate { set { attackPowerPrecalculate_PRIVATE = value; } }
	
    public void UpdateDepth () {
    }
    
	public int nguiDepth  { get; protected set; }
	
	public float specialAttackMeterFillRate1  { get; protected set; }
	public float specialAttackMeterFillRate2  { get; protected set; }
	
	public bool showSpecialAttackMeter  { get; protected set; }
	
	
	/// <summary>
	/// Gets called at the end of each turn to update the creature displays to the states he wants
	/// to be in after the player finished his move (e.g. changed animations). The gameplay might get interrupted
	/// from this prolongs/changes animation 
	/// </summary>
    protected override void EvaluateAnimation()
    {
    }
	
	public override void Won () {
	}
	
	public void SetDance (bool state){
    }
    
    public void IncrementSpecialAttackChargeCounter () {
    }
    
    public void ResetSpecialAttackCounter () {
    }
    
    /// <summary>
    /// The first argument is the precalculated charge and the second the new precalculated attack
    /// power, matching the setters above.
    /// </summary>
    public void UpdateSpecialAttackBar (int precalculatedChargePower, int newPrecalculatedAttackPower) {
    }
}
