/*
 * Movement state exposing the two turn events that attachments subscribe to for per-move updates.
 * It keeps pending movements both as a list and as a block-keyed map, along with a grid of
 * diagonal-drop flags, a movement delay and a trigger flag set by SetTriggerMovement. Fence damage
 * is forwarded to FenceObject's static grids.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlockLogicStateMoveBlocks : StateMachine.State
{
    public const string STATE_NAME = "Move Blocks";
    public static int ReturnCodeDone;

    /// <summary>
    /// BlockAttachment.Attached subscribes TurnPassed to the first event while loading or at move
    /// count up to 1, and to the second otherwise; Deattached unsubscribes from both.
    /// </summary>
    public event System.Action BlockMovementComplete;
    public event System.Action BlockMovementCompleteProcessed;

    /// <summary>
    /// One block's move between cells. The constructor sets only the target, and the origin stays
    /// 0,0 until Reset or OverrideFrom; Reset also clears isContinuationMovement, while
    /// OverrideFrom keeps the target and that flag.
    /// </summary>
    private class BlockMovement
    {
        public Block block;
        public int fromGridX;
        public int fromGridY;
        public int toGridX;
        public int toGridY;
        public bool isContinuationMovement;
        public float movementTime;
        public int fellRows;

        private BlockManager blockManager;

        public BlockMovement(Block newBlock, int newToGridX, int newToGridY, BlockManager blockManager)
        {
            block = newBlock;
            toGridX = newToGridX;
            toGridY = newToGridY;
            this.blockManager = blockManager;
        }

        public void Reset(int newFromGridX, int newFromGridY, int newToGridX, int newToGridY)
        {
            fromGridX = newFromGridX;
            fromGridY = newFromGridY;
            toGridX = newToGridX;
            toGridY = newToGridY;
            isContinuationMovement = false;
        }

        public void OverrideFrom(int newFromGridX, int newFromGridY)
        {
            fromGridX = newFromGridX;
            fromGridY = newFromGridY;
        }
    }

    private BlockManager blockManager;
    private List<BlockMovement> blocksPendingMovement;
    private CustomGrid<bool> requiresDiagonalDropGrid;
    private float delayMovement;
    private bool tryNewSpawn;
    private Dictionary<Block, BlockMovement> blocksPendingMovementMap;
    private static int randomizer;
    private bool triggerBlockMovement;

    public override void AddedToStateMachine(StateMachine stateMachine)
    {
        base.AddedToStateMachine(stateMachine);
    }

    public override void RemovedFromStateMachine()
    {
        base.RemovedFromStateMachine();
    }

    public override void EnterState(StateMachine.State previousState)
    {
    }

    private void DropColumns(bool playfieldPass, bool diagonalPass)
    {
    }

    private void AddToBlocksPendingMovement(BlockMovement movement)
    {
    }

    private void RemoveFromBlocksPendingMovement(BlockMovement movement)
    {
    }

    private void RemoveFromBlocksPendingMovement(Block block)
    {
    }

    public void DropAllBlocksAtStart()
    {
    }

    public void SetMovementDelay(float newDelay)
    {
        delayMovement = newDelay;
    }

    /// <summary>
    /// Forwards to FenceObject's static grids, so it affects whatever LoadFences loaded last; the
    /// horizontal and vertical fence at the cell are checked separately.
    /// </summary>
    public void DamageFences(int gridX, int gridY, int damageAmount, bool nearbyChainDamage, bool bombDamage)
    {
        FenceObject.DamageFences(gridX, gridY, damageAmount, nearbyChainDamage, bombDamage);
    }

    public void Remove(Block block, bool playAnimation)
    {
    }

    private void UpdateRequiresDiagonalDropGrid()
    {
    }

    public void SetTriggerMovement()
    {
        triggerBlockMovement = true;
    }

    public void Shuffle()
    {
    }
}
