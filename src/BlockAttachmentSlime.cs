/*
 * Slime attachment whose starting health depends on when it attaches, and which unfades its block
 * when removed.
 */
using UnityEngine;

public class BlockAttachmentSlime : BlockAttachment
{
    protected override void Attached()
    {
        // Ensures this block will revert back to nice looking once it's over

        if (Application.isPlaying)
        {
            var blockManager = Level.instance.gameplaySceneManager.blockManager;

            int turnTheyLastInExistanceInTermsOfTheirTurnCounters = 1;
            if ((Level.loading) || (blockManager.stateBlockMatch.moveCount < 1))
            {
                // While loading or before the first move, health is twice
                // blockManager.blocks.Count, e.g. 64 gives 128; otherwise it is 1.
                turnTheyLastInExistanceInTermsOfTheirTurnCounters = blockManager.blocks.Count * 2;
            }

            SetHealth(turnTheyLastInExistanceInTermsOfTheirTurnCounters);
        }

        base.Attached();
    }

    protected override void Deattached()
    {
        var blockManager = Level.instance.gameplaySceneManager.blockManager;

        // Unfades only if the block is set, still in the manager's grid and active, since SetFaded
        // plays an animation on it.
        if (block != null)
            if (blockManager.blocks.IndexOf(block) >= 0)
                if (block.isActiveAndEnabled)
                    block.SetFaded(false);

        base.Deattached();
    }
}
