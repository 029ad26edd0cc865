/*
 * Board owner and singleton. Awake publishes the instance, and Start creates the four logic states
 * and adds them to a new state machine. Start then fills the block grid from the current level's
 * layout, loads fences and creates the dim layer, with Level.loading true throughout so
 * attachments added then follow the loading rules. Placement is tracked both ways, by the blocks
 * grid (cell to block) and by blockToGridCoordinatesMap (block to cell), which RegisterBlock and
 * UnregisterBlock update together.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlockManager : MonoBehaviour
{
    /// <summary>
    /// Inspector-editable settings for one chainData entry: effects, sounds, texts and reward odds.
    /// </summary>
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
    public FenceTypeData[] fenceDataTypes;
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
    /// <summary>
    /// One generator shared by every CreateBlock call across all managers.
    /// </summary>
    private static readonly System.Random random = new System.Random();

    public static BlockManager Instance
    {
        get { return instance; }
    }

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
        // Set in Awake so the matching state, added during Start, can read BlockManager.Instance;
        // if several managers wake, the last one wins.
        instance = this;
    }

    void Start()
    {
        // Attachments created during layout see Level.loading true, which picks slime health and
        // the turn event they subscribe to.
        Level.loading = true;

        // The states must exist before CreateBlocksFromLayout, because CreateBlock attaches
        // through stateBlockMatch.
        var stateMachine = new StateMachine();
        stateBlockMatch = new BlockLogicStateBlockMatching();
        stateBlockDamage = new BlockLogicStateDamageBlocks();
        stateBlockMovement = new BlockLogicStateMoveBlocks();
        stateCreatureSpecialAttack = new BlockLogicStateCreatureSpecialAttack();
        stateMachine.AddState(BlockLogicStateBlockMatching.STATE_NAME, stateBlockMatch);
        stateMachine.AddState(BlockLogicStateDamageBlocks.STATE_NAME, stateBlockDamage);
        stateMachine.AddState(BlockLogicStateMoveBlocks.STATE_NAME, stateBlockMovement);
        stateMachine.AddState(BlockLogicStateCreatureSpecialAttack.STATE_NAME, stateCreatureSpecialAttack);

        CreateBlocksFromLayout();
        FenceObject.LoadFences(Data.currentLevel.fenceLayout, this);
        CreatePostMatchDimLayer();

        Level.loading = false;
    }

    void OnDisable()
    {
        FenceObject.DestroyFences();
    }

    /// <summary>
    /// Grid size follows the layout's two dimensions, e.g. a 7x9 layout gives x 0..6 and y 0..8;
    /// null cells stay empty.
    /// </summary>
    private void CreateBlocksFromLayout()
    {
        var layout = Data.currentLevel.blockLayout.data;
        blocks = new CustomGrid<Block>(layout.GetLength(0), layout.GetLength(1));
        blockToGridCoordinatesMap = new Dictionary<Block, Vector2>();

        for (int x = 0; x < layout.GetLength(0); x++)
        {
            for (int y = 0; y < layout.GetLength(1); y++)
            {
                if (layout[x, y] != null)
                    CreateBlock(layout[x, y], x, y);
            }
        }
    }

    // Creates a block of a type out of the group at the grid position, with its type's attachments
    public Block CreateBlock(BlockGroup blockGroup, int gridX, int gridY)
    {
        // Next(n) returns 0..n-1, so with 3 types each is picked with equal chance; an empty array
        // throws.
        var blockType = blockGroup.blockTypes[random.Next(blockGroup.blockTypes.Length)];
        // Instantiate runs the block's Awake, so its attachment list exists before Init.
        var block = Instantiate(blockType.blockPrototype);
        block.Init(blockType, this);
        // Registration comes before attachments because BlockAttachmentTrappedBlock.Attached reads
        // gridX and gridY from the map.
        RegisterBlock(block, gridX, gridY);

        foreach (var attachmentType in blockType.blockAttachments)
            stateBlockMatch.AddAttachmentWithTypeToBlock(attachmentType, block);

        return block;
    }

    void CreatePostMatchDimLayer()
    {
        dimLayerTween = Instantiate(dimLayerPrefab);
        // The dim layer tween runs on manual game speed and lives under the gameplay scene's NGUI
        // manager.
        dimLayerTween.GetComponent<UITweenController>().shouldUseManualGameSpeed = true;
        dimLayerTween.transform.parent = Level.instance.gameplaySceneManager.gameplaySceneNGUIManager.transform;
    }

    /// <summary>
    /// Overwrites the cell without clearing any previous occupant's map entry. Local position is
    /// one unit per cell with y pointing down, e.g. (2,3) gives (2,-3,0).
    /// </summary>
    public void RegisterBlock(Block block, int gridX, int gridY)
    {
        blocks.data[gridX, gridY] = block;
        blockToGridCoordinatesMap[block] = new Vector2(gridX, gridY);
        block.transform.parent = transform;
        block.transform.localPosition = new Vector3(gridX, -gridY, 0);
    }

    public void UnregisterBlock(Block block, bool onlyUnregister)
    {
        // Reads the cell from the map, so the grid slot must be cleared before the map entry is
        // removed.
        blocks.data[(int)block.gridX, (int)block.gridY] = null;
        blockToGridCoordinatesMap.Remove(block);
        // With onlyUnregister true, the GameObject survives off the board.
        if (!onlyUnregister)
            Destroy(block.gameObject);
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
