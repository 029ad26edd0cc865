using UnityEngine;
using SmoothMoves;

public class EnemyCreature : Creature {
	
	// The health before the next match gets counted. That's just to display the health to be with the declared damage
	// at the end of the turn instead of with the "real time" health during the matching phase.
	private float precalculateRemainingHealth = 0;
	
	public EnemyCreatureType enemyCreatureData  { get; protected set; }
	public EnemyCreatureType.LevelInfo levelInfo { get; protected set; }
	public float healthLeft  { get; protected set; }
	
	public int turnItComeForward  { get; protected set; }
	public int turnOfLastSpecialAttack  { get; protected set; }
	public int amountOfSpecialAttacksWhichAreAlreadyExecuted  { get; protected set; }
	
	public bool isFlinching  { get; protected set; }

	public float healthBarFillRate1  { get; protected set; }
	public float healthBarFillRate2  { get; protected set; }

    public void Init (EnemyCreatureType type, EnemyCreatureType.LevelInfo info) {
        // data and enemyCreatureData are set together, so base-class code sees the same type.
        data = enemyCreatureData = type;
        levelInfo = info;
    }

    public void SpecialAttackExecuted (int turn) {
        // CreatureManager compares turn with CounterAttack.turnsCount and this counter with
        // attackLimit; both counters start at 0.
        turnOfLastSpecialAttack = turn;
        ++amountOfSpecialAttacksWhichAreAlreadyExecuted;
    }

    public void UpdateHealthBar () {
    }
	
	public void ComeForward () {
	}
	
	public override void SetThrow (bool state) {
    }
	
	private void SetFlinching (bool state) {
    }
	
    protected override void AnimationTriggerHandler (UserTriggerEvent userTriggerEvent) {
    }
}
