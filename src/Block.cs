/*
 * Grid block component. Awake creates the attachment list, and Init then supplies the BlockType
 * and owning BlockManager. Its grid position is read from the manager's block-to-coordinates map,
 * never stored on the block. The faded state switches between animation clips whose names the
 * manager holds. Attachments are parented under the block's transform and tracked in a list that
 * BlockAttachment edits through AddAttachment and RemoveAttachment.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(SplineController))]
[RequireComponent(typeof(Sprite))]
[RequireComponent(typeof(Animation))]
public class Block : MonoBehaviour
{
    public Sprite2D sprite;

    // Cached objects
    private BlockGroup parentBlockGroup;
    private PlayerCreature currentAttacker;
    private bool isFadedOut = false;
    private bool isOutlined = false;
    private GameObject flySpline = null;
    private int spawnMoveNumber;
    private int lastAttackTurnNumber = 0;
    private GameObject bombIndicator;
    private GameObject flyingObject;
    private Block attackedBlock = null;
    public bool canBeDamagedByNearbyHits { private get; set; }
    public string bombName { private get; set; }
    /// <summary>
    /// Wraps the static field flying, which is shared by every Block and starts null; only
    /// subclasses can replace it.
    /// </summary>
    public static List<Block> flyingBlocks
    {
        get { return flying; }
        protected set { flying = value; }
    }
    public bool swappedWithBomb { private get; set; }
    private static List<Block> flying = null;

    public BlockType data { get; protected set; }
    public BlockManager blockManager { get; protected set; }
    public int healthLeft { get; protected set; }
    public BlockManager.ChainData lastChain { get; protected set; }
    public IList<BlockAttachment> attachments { get; protected set; }
    // If block can be moved this frame
    public bool canFall { get; set; }
    // If this block can be interacted with the player this frame
    public bool canBeSelected { get; set; }

    /// <summary>
    /// Looks the block up in the manager's map, so it throws if the block isn't registered or Init
    /// hasn't run; a block registered at (3,5) returns 3, as a float because the map stores
    /// Vector2.
    /// </summary>
    public float gridX
    {
        get { return blockManager.blockToGridCoordinatesMap[this].x; }
    }

    public float gridY
    {
        get { return blockManager.blockToGridCoordinatesMap[this].y; }
    }

    /// <summary>
    /// Runs during Instantiate, so the list exists before CreateBlock calls Init and adds the
    /// type's attachments.
    /// </summary>
    private void Awake()
    {
        attachments = new List<BlockAttachment>();
    }

    /// <summary>
    /// Must run before gridX, gridY or SetFaded, which all dereference blockManager.
    /// </summary>
    public void Init(BlockType blockType, BlockManager newBlockManager)
    {
        data = blockType;
        blockManager = newBlockManager;
    }

    private void Start()
    {
    }

    private void CreateBombIndicatorIfNeeded()
    {
    }

    public void SetBombIndicatorAnimation(string newBombName)
    {
    }

    private void OnDisable()
    {
    }

    private void ClearAdditionalGameObjects()
    {
    }

    public void PlayAnimation(AnimationClip animationClip)
    {
    }

    private class DelayedAnimation
    {
        public AnimationClip animationClip;
        public float pause;
    }

    public void PlayAnimationDelayed(AnimationClip animationClip, float pause)
    {
    }

    public void StopAnimation()
    {
    }

    public void PlayBounce(int fellRows)
    {
    }

    public void StopBounce()
    {
    }

    /// <summary>
    /// Plays on the legacy Animation component that RequireComponent guarantees, using the
    /// manager's faded or idle clip name.
    /// </summary>
    public void SetFaded(bool faded)
    {
        isFadedOut = faded;
        GetComponent<Animation>().Play(faded ? blockManager.spriteAnimationBlockFaded : blockManager.spriteAnimationBlockIdle);
    }

    public void SetOutlined(bool outlined)
    {
    }

    public void SetVisualState(bool faded, bool outlined)
    {
    }

    public void SetLayer(string layer, int zCoord)
    {
    }

    public void SetZ(int zCoord)
    {
    }

    public void ResetLayerAndZ()
    {
    }

    public void Attack(Block targetBlock, Vector3 fromPos)
    {
    }

    /// <summary>
    /// Takes no duplicate check; one-per-type is kept by AddAttachmentWithTypeToBlock.
    /// ResetPosition snaps the reparented attachment to local origin and unit scale.
    /// </summary>
    public void AddAttachment(BlockAttachment attachment)
    {
        attachments.Add(attachment);
        attachment.transform.parent = transform;
        attachment.ResetPosition();
    }

    /// <summary>
    /// Only drops the list entry; BlockAttachment.Destroy handles unparenting and destroying the
    /// object.
    /// </summary>
    public void RemoveAttachment(BlockAttachment attachment)
    {
        attachments.Remove(attachment);
    }

    protected void DestroyAttachments()
    {
    }

    private void EvaluateAnimation()
    {
    }

    private void OnGameStateChanged(Level.GameState gameState)
    {
    }

    private void Fly()
    {
    }

    private void ReleaseSpline()
    {
    }

    private void FlyToPlayerCreature(PlayerCreature target)
    {
    }

    private void OnBlockReachedAttacker()
    {
    }

    private void FlyToEnemy(EnemyCreature target)
    {
    }

    private void OnBlockReachedEnemy()
    {
    }

    private void OnBlockSplineOver()
    {
    }

    private void FlyToOutOfScreen(Vector3 target)
    {
    }

    private void OnBlockSplineOutOfScreen()
    {
    }

    public void FlyObjectToMe(GameObject go, Vector3 fromPos)
    {
    }

    private void OnObjectFlyToBlockCompleted()
    {
    }

    public void FlyAttackingBlockToNewLocation(Block targetBlock, Vector3 fromPos)
    {
    }

    private void OnFlyAttackingBlockToNewLocationCompleted()
    {
    }
}
