using UnityEngine;
using System.Collections.Generic;

public class BlockLogicStateBlockMatching : StateMachine.State
{
    public const string STATE_NAME = "Damage Matching";

    public static int ReturnCodeMadeMatch;
    public static int ReturnCodeShuffled = 0;

    private BlockManager blockManager;
    private Dictionary<Block, GameObject> selectionMeshes;

    public List<Block> selectedBlocks { get; protected set; }

    private Block lastSelectedBlock = null;
    private BlockManager.ChainData lastChain = null;

    public int minSelectionForChain { get; private set; }

    private AudioSource pitchedAudioSource;

    public override void AddedToStateMachine(StateMachine stateMachine)
    {
        base.AddedToStateMachine(stateMachine);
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
    }

    public void PushToSelection(Block block)
    {
        PushToSelection(block, true);
    }

    public void PushToSelection(Block block, bool withEffects)
    {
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

    public void EndSelection()
    {
    }

    public BlockMatchMaker blockMatchMaker { get; protected set; }
    public bool isMatching { get; protected set; }
}
