/*
 * In play mode, sets health to the current move count before the base subscription, so
 * perHealthAnimationNames needs an entry for that count.
 */
using UnityEngine;

public class BlockAttachmentReplaceBlock : BlockAttachment
{
    protected override void Attached()
    {
        if (Application.isPlaying)
        {
            var blockManager = Level.instance.gameplaySceneManager.blockManager;
            SetHealth(blockManager.stateBlockMatch.moveCount);
        }

        base.Attached();
    }
}
