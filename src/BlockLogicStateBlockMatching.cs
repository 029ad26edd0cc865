/*
 * Matching state that collects the blocks the player selects and counts moves. The selection grows
 * through PushToSelection and is emptied on exit, on removal from the state machine, and when
 * EndSelection closes a move by incrementing moveCount. It owns the BlockMatchMaker and holds the
 * routine that attaches an attachment type to a block once.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlockLogicStateBlockMatching : StateMachine.State
{
    public const string STATE_NAME = "Damage Matching";

    public static int ReturnCodeMadeMatch;
    public static int ReturnCodeDone;
    public static int ReturnCodeShuffled = 0;

    private BlockManager blockManager;
    private Dictionary<Block, GameObject> selectionMeshes;

    public List<Block> selectedBlocks { get; protected set; }

    private Block lastSelectedBlock = null;
    private BlockManager.ChainData lastChain = null;

    public int minSelectionForChain { get; private set; }

    private AudioSource pitchedAudioSource;

    // The player's moves
    public int moveCount { get; protected set; }

    /// <summary>
    /// Reads the singleton set in BlockManager.Awake, which runs before BlockManager.Start adds
    /// this state.
    /// </summary>
    public override void AddedToStateMachine(StateMachine stateMachine)
    {
        base.AddedToStateMachine(stateMachine);

        blockManager = BlockManager.Instance;
        selectedBlocks = new List<Block>();
        blockMatchMaker = new BlockMatchMaker(blockManager);
    }

    public override void RemovedFromStateMachine()
    {
        Clear();

        base.RemovedFromStateMachine();
    }

    public override void EnterState(StateMachine.State previousState)
    {
    }

    public override void ExitState(StateMachine.State nextState)
    {
        Clear();
    }

    // Clear once block extraction is done
    private void Clear()
    {
        selectedBlocks.Clear();
    }

    public void PushToSelection(Block block)
    {
        // Defaults to selecting with effects.
        PushToSelection(block, true);
    }

    public void PushToSelection(Block block, bool withEffects)
    {
        selectedBlocks.Add(block);
    }

    private void UpdateSelectionEffects(BlockManager.ChainData chainData, Block block, bool addingBlocks)
    {
    }

    public void PopFromSelection(Block block, bool withEffects)
    {
    }

    public void RemoveFromSelection(Block block, bool withEffects)
    {
    }

    /// <summary>
    /// Each finished selection counts as one move; the slime, replace-block and special-attack code
    /// read moveCount.
    /// </summary>
    public void EndSelection()
    {
        ++moveCount;
        Clear();
    }

    // Attaches a new attachment of the type to the block, unless the block already holds one
    public void AddAttachmentWithTypeToBlock(BlockAttachmentType attachmentType, Block block)
    {
        foreach (var existingAttachment in block.attachments)
        {
            if (existingAttachment.type == attachmentType)
                return;
        }

        // The prototype must carry a BlockAttachment, or GetComponent returns null and Setup
        // throws.
        var attachment = GameObject.Instantiate(attachmentType.prototype).GetComponent<BlockAttachment>();
        // Setup runs the attachment's Attached hook before the attachment is in block.attachments
        // or parented under the block.
        attachment.Setup(attachmentType, blockManager, block);
        block.AddAttachment(attachment);
    }

    public BlockMatchMaker blockMatchMaker { get; protected set; }
    public bool isMatching { get; protected set; }
}
