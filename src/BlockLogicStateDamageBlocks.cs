/*
 * Damage state holding a queue of pending block damage and per-chain figures such as
 * lastChainLength and the damage total on slugs. BlockPendingDamage bundles a block, its chain
 * data, the time left before destruction, the damage amount, the source type and whether the block
 * was part of a chain. BlockAttachment.Damage receives one of these entries, and ReturnCodeDone is
 * passed to the creature manager by the special attack state.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlockLogicStateDamageBlocks : StateMachine.State
{
    public const string STATE_NAME = "Damage Blocks";
    public static int ReturnCodeDone;

    public class BlockPendingDamage
    {
        public Block block;
        public BlockManager.ChainData chainData;
        public float timeLeft;
        public int damageOnBlock;
        public BlockType damageSourceType;
        public bool partOfChain;
        public bool consumeTurn;

        /// <summary>
        /// consumeTurn is not set here, so it stays false unless assigned after construction.
        /// </summary>
        public BlockPendingDamage(Block newBlock, Vector2 newCoor, BlockManager.ChainData newChainData,
            float destructionTime, int newDamageOnBlock, BlockType damageSource, bool isPartOfChain)
        {
            block = newBlock;
            chainData = newChainData;
            timeLeft = destructionTime;
            damageOnBlock = newDamageOnBlock;
            damageSourceType = damageSource;
            partOfChain = isPartOfChain;
        }
    }

    private BlockManager blockManager;
    private bool firstBlockInSetFlyingTowardsAttacker = false;
    private bool firstBlockInSetFlyingTowardsEnemy = false;
    private bool levelWinRewardsSequence;
    public int lastChainLength;
    private List<BlockPendingDamage> blocksPendingDamage;
    public float totalDamageOnSlugsOfCurrentChain;
    private float[] precalculatedHitPower;
    private float[] precalculatedChargePower;

    public override void AddedToStateMachine(StateMachine stateMachine)
    {
    }

    public override void RemovedFromStateMachine()
    {
    }

    public override void ExitState(StateMachine.State nextState)
    {
    }

    public void Clear()
    {
    }

    public void EndSelection(Block[] blocks)
    {
    }

    public void AddBlockToPendingDamageList(Block block, Vector2 blockCoor, float timeCoef, bool applyNeighbourDamage,
        int damageOnBlock, BlockType damageSource, bool consumeTurn)
    {
    }

    public void MatchedBlockFlyingTowardsAttacker(ElementType blockElement)
    {
    }

    public void MatchedBlockFlyingTowardsEnemy(ElementType blockElement)
    {
    }

    public void MatchedBlockReachedEnemy(ElementType blockElement)
    {
    }

    public override void EnterState(StateMachine.State previousState)
    {
    }

    public void DamageBlocksForRemainingMoves(bool firstCall)
    {
    }
}
