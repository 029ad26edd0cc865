/*
 * Trap attachment that merges with traps already on its block. In play mode, Attached reads the
 * attachments of the block at this block's grid cell and sets its own health one above the last
 * trap type found there. It gathers those trap types, destroys the other trap attachments on its
 * own block, and re-adds each gathered type through AddAttachmentWithTypeToBlock. On removal it
 * takes its block out of the match maker's selection along with the matching listLongest entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlockAttachmentTrappedBlock : BlockAttachment
{
    public BlockAttachmentTrappedBlockType BlockAttachmentDataActive
    {
        get { return type as BlockAttachmentTrappedBlockType; }
    }

    protected override void Attached()
    {
        IList<BlockAttachmentTrappedBlockType> typesOfTrapsToAdd = new List<BlockAttachmentTrappedBlockType>();

        if (Application.isPlaying)
        {
            var blockManager = Level.instance.gameplaySceneManager.blockManager;

            var blockAttachmentTraps = blockManager.blocks.data[(int)block.gridX, (int)block.gridY].attachments;
            var trappedBlockExistsThatNeedsCopying = false;
            var attachmentToCopy = BlockAttachmentDataActive;

            foreach (var existingAttachment in blockAttachmentTraps)
            {
                var existingTrap = existingAttachment as BlockAttachmentTrappedBlock;
                if (existingTrap)
                {
                    trappedBlockExistsThatNeedsCopying = true;
                    // With several traps the last one listed wins; a found type with health 2
                    // gives this attachment health 3.
                    attachmentToCopy = existingTrap.BlockAttachmentDataActive; //effectively copy it over

                    typesOfTrapsToAdd.Add(existingTrap.BlockAttachmentDataActive);
                }
            }

            if (trappedBlockExistsThatNeedsCopying)
                SetHealth(attachmentToCopy.health + 1);
        }

        // Reached through AddAttachmentWithTypeToBlock, Setup runs before Block.AddAttachment, so
        // this attachment is not yet in the list being scanned.
        var blockAtt = block.attachments;

        for (int i = 0; i < blockAtt.Count; i++)
        {
            var att = blockAtt[i];

            if (att != this)
            {
                var trappedBlock = att as BlockAttachmentTrappedBlock;
                if (trappedBlock)
                {
                    typesOfTrapsToAdd.Add(trappedBlock.BlockAttachmentDataActive);
                    att.Destroy();
                    // Destroy calls RemoveAttachment, which shifts later entries down, so the
                    // index steps back to avoid skipping one.
                    i--;
                }
            }
        }

        foreach (var trapType in typesOfTrapsToAdd)
        {
            // AddAttachmentWithTypeToBlock skips a type the block already holds, so a type
            // gathered twice attaches once.
            block.blockManager.stateBlockMatch.AddAttachmentWithTypeToBlock(trapType, block);
        }

    }

    protected override void Deattached()
    {
        var blockManager = Level.instance.gameplaySceneManager.blockManager;
        // The selection list may not exist yet; in that case there is nothing to remove.
        if (blockManager.stateBlockMatch.blockMatchMaker.localSelectedBlocks == null)
            return;
        // localSelectedBlocks and listLongest are index-aligned, so the same index is removed from
        // both.
        int foundIndex = blockManager.stateBlockMatch.blockMatchMaker.localSelectedBlocks.IndexOf(block);
        if (foundIndex >= 0)
        {
            blockManager.stateBlockMatch.blockMatchMaker.localSelectedBlocks.RemoveAt(foundIndex);
            blockManager.stateBlockMatch.blockMatchMaker.listLongest.RemoveAt(foundIndex);
        }
    }
}
