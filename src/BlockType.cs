/*
 * Asset describing one kind of block. It holds the prefab CreateBlock instantiates and the
 * attachment types added to each new block. It also carries element and match data, rewards,
 * health and effects, and bomb settings with damage and converter patterns.
 */
using UnityEngine;

public class BlockType : ScriptableObject
{
    /// <summary>
    /// Serializable grid of bools, used for the bomb's converter and damage patterns.
    /// </summary>
    [System.Serializable]
    public class DamagePattern : CustomGrid_bool
    {
    }
    public Block blockPrototype;
    public SpriteType spriteType;
    public bool canFall;
    public bool canShuffle;
    public bool selectable;
    public bool canBeFirstInChain;
    public bool defaultBlock;

    /// <summary>
    /// Each listed type is attached when the block is created; repeats of the same asset attach
    /// once.
    /// </summary>
    public BlockAttachmentType[] blockAttachments;

    public ElementType element;
    public ElementType[] matchesToElements;
    public bool reverseMatch;

    public int gemReward = 0;
    public int gemRewardForRemainingMoves = 0;
    public int[] resRewards;
    public int dustRewardForRemainingMoves;

    public float damageToSlugs;

	public int health;
	public bool canBeDamagedByNearbyChain;
	public SpriteType[] healthStates;

	public GameObject damageEffect;
	public AudioClipWithProperties sfxDamageSound;
	public GameObject destructionEffect;
    public AudioClipWithProperties sfxDestructionSound;
    public BlockGroup replacementBlock;
    public AnimationClip destructionCameraAnimation;

    // attack block
    public bool attackingMuncherBlock;
    public int attackTurnCount;
    public GameObject attackEffect;
    public AudioClipWithProperties sfxAttackSound;

    // Slime
    public BlockGroup spreading;

    // destroyer bomb
    public GameObject bombIndicatorPrefab;
    public string bombIndicatorSymbolName;
    /// <summary>
    /// A value of 3 means 1.5 seconds.
    /// </summary>
    public int destructionTimePreDelay;         // in multiples of 0.5 seconds
    public int destructionTimePostDelay;        // in multiples of 0.5 seconds
    public int destructionDamageAmount;
    public bool destructionDamageElement = false;
    public DamagePattern destructionConverterPattern;
    public BlockType converterTargetBlockType;
    public DamagePattern destructionDamagePattern;
}
