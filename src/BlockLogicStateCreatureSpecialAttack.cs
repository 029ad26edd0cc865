/*
 * Once per player move, counts slime attachments on the board and asks the creature manager to
 * attack. It then hands control straight to the damage state, with a return code saying whether an
 * attack happened.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlockLogicStateCreatureSpecialAttack : StateMachine.State
{
    public const string STATE_NAME = "Creature Special Attack";
    public static int ReturnCodeNoAttack;
    public static int ReturnCodeAttackHappened = 0;

    public float delayBetweenAttackingBlocks;
    public List<Block> validBombSpawnTargets { get; protected set; }
    public List<Block> validSlugTargets { get; protected set; }
    public List<Block> validSlugTargetsSmart { get; protected set; }
    public float smartAttackRandomValue { get; private set; }
    private int returnCode;
    private bool attackHappened;
    private int lastExecutedTurn;
    private int numberOfSpreadingBlocks;

    public override void EnterState(StateMachine.State previousState)
    {
        var blockManager = Level.instance.gameplaySceneManager.blockManager;
        var creatureManager = Level.instance.gameplaySceneManager.creatureManager;
        var blockMatcher = blockManager.stateBlockMatch;

        returnCode = BlockLogicStateBlockMatching.ReturnCodeDone;

        // let creature manager know it's time to attack
        if (lastExecutedTurn < blockMatcher.moveCount)
        {
            numberOfSpreadingBlocks = 0;
            foreach (var stateBlock in blockManager.blocks.data)
            {
                // Empty grid cells hold null.
                if (stateBlock == null)
                    continue;

                foreach (var attachment in stateBlock.attachments)
                {
                    if (attachment is BlockAttachmentSlime)
                        ++numberOfSpreadingBlocks;
                }
            }

            // The second AttackWithCreature call happens only if the first returns false, because
            // || short-circuits.
            returnCode = (
                creatureManager.AttackWithCreature(BlockLogicStateDamageBlocks.ReturnCodeDone, null) ||
                creatureManager.AttackWithCreature(BlockLogicStateMoveBlocks.ReturnCodeDone, null)
            ) ? ReturnCodeAttackHappened : ReturnCodeNoAttack;

            attackHappened = false;
            lastExecutedTurn = blockMatcher.moveCount;
        }

        // Called on every path through EnterState, so this state never stays current.
        stateMachine.ChangeState(BlockLogicStateDamageBlocks.STATE_NAME, returnCode);
    }

    public override void ExitState(StateMachine.State nextState)
    {
    }
}
