using UnityEngine;
using System.Collections.Generic;

public class BlockManager : MonoBehaviour
{
    [System.Serializable]
    public class ChainData
    {
        public int minBlocks;
        public float damageOnSlugsMultiplier;
        public GameObject chainEffect;
        public Material selectionLineMaterial;
        public AudioClipWithProperties sfxChainEnter;
        public AudioClipWithProperties sfxChainReleased;
        public AnimationClip rideCameraAnimation;
        public string[] chainTexts;
        public string comboText;
        public GameObject hitPowerPreview;
        public GameObject enemyCreatureDamageEffect;
        public GameObject enemyCreatureDestructionEffect;
        // percent value
        public float keyRewardPossibility;
    }

    public BlockGroup[] blockGroups;
    public ChainData[] chainData;
    public float blockFallTime = 0.5f;
    public float delayBetweenDamageAndFall = 0.5f;
    public int frameDifference = 1;
    public float blockDestructionTime = 0.25f;
    public AudioClipWithProperties sfxSelectionStartSound;
    public AudioClipWithProperties sfxSelectionCancelled;
    public AudioClipWithProperties sfxSelectionPushedToSound;
    public AudioClipWithProperties sfxSelectionPoppedFromSound;
    public AudioClipWithProperties sfxBlockResisted;
    public float pitchStartValue;
    public float pitchIncrement;

    public GameObject selectionMesh;
    private TweenColor dimLayerTween;
    public TweenColor dimLayerPrefab;
    // block naming
    public string spriteAnimationBlockIdle;
    public string spriteAnimationBlockSelected;
    public string spriteAnimationBlockFaded;
    public string spriteAnimationBlockAttack;
    public AnimationClip unityAnimationClipBlockJiggle;
    public AnimationClip unityAnimationClipBlockSpawn;
    public string LayerPostMatch;
    public string LayerBlocks;
    public string blockFlySplinePoolName;
    public string blockDamageIndicatorPoolName;
    public float flyDuration = 1.5f;
    public float flyDurationForAttack = 1.5f;
    public AudioClipWithProperties sfxBlockFlyTowardsAttackerSound;
    public AudioClipWithProperties sfxBlockFlyTowardsEnemySound;
    public AudioClipWithProperties audioLevelStart;
    public AudioClipWithProperties audioLevelWin;
    public AudioClipWithProperties audioLevelLost;
    public AudioClipWithProperties audioBlockShuffle;
    public AnimationClip[] bounceAnimations;
    public BlockType blankBlockType;

    public static int layerBlockStatic = 0;
    public static int layerFenceV = 0;
    public static int layerFenceH = 0;
    public static int layerBlockDefault = 0;
    public static int layerMultiplyerPerRow = 0;
    public static int layerBlockDim = 0;
    public static int layerBlockPostMatch = 0;
    public static int layerBlockFlying = 0;
    public static int layerBlockExplosion = 0;
    public static int layerBlockText = 0;
    public static int layerSpecialAttack = 0;
    private bool isBackgroundFaded = false;
    private CustomGrid<GameObject> damageIndicators;
    private float damageIndicatorZOffset;

    private BlockType highlightedBlockType;
    private static BlockManager instance;

    public SpecialBlockManager specialBlockManager { get; protected set; }
    public BlockLogicStateBlockMatching stateBlockMatch { get; protected set; }
    public BlockLogicStateDamageBlocks stateBlockDamage { get; protected set; }
    public BlockLogicStateMoveBlocks stateBlockMovement { get; protected set; }
    public BlockLogicStateCreatureSpecialAttack stateCreatureSpecialAttack { get; protected set; }
    public CustomGrid<Block> blocks { get; protected set; }
    public Dictionary<Block, Vector2> blockToGridCoordinatesMap { get; protected set; }
    public Vector2 dimensions { get; protected set; }
    public Vector2 localDimensions { get; protected set; }

    // Awake is called when the script instance is being loaded.
    void Awake()
    {
        instance = this;
    }

    void Start()
    {
    }

    void OnDisable()
    {
    }

    private void CreateBlocksFromLayout()
    {
    }

    void CreatePostMatchDimLayer()
    {
        dimLayerTween = Instantiate(dimLayerPrefab) as TweenColor;
        dimLayerTween.GetComponent<UITweenController>().shouldUseManualGameSpeed = true;
        dimLayerTween.transform.parent = Level.instance.gameplaySceneManager.gameplaySceneNGUIManager.transform;
    }

    public void RegisterBlock(Block block, int gridX, int gridY)
    {
    }

    public void UnregisterBlock(Block block, bool onlyUnregister)
    {
    }

    public void MoveBlock(Block block, int toGridX, int toGridY)
    {
    }

    public void SetBackgroundFaded(bool state)
    {
    }

    private void DimLayerAnimationFinish()
    {
    }

    public void HighlightBlockType(BlockType blockType)
    {
    }

    public void UpdateHighlightBlockType(bool matchOccurred)
    {
    }

    public void EndHighlightBlockType()
    {
    }

    public void FadeAllBlocks()
    {
    }

    public void SetDamageIndicatorEnabled(int gridX, int gridY, bool enabled)
    {
    }

    public void DisableDamageIndicators()
    {
    }

    private void Refresh()
    {
    }
}
