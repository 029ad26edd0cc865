/*
 * Match search helper owned by the matching state. It holds listLongest and localSelectedBlocks,
 * which trap attachments trim together, and static flags for shuffling and early exit.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlockMatchMaker
{
    public enum ReturnCode : int
    {
        NoNeedToCheck = 0,
        CheckLater,
        NoMatchFound,
        MatchFound
    }

    public static bool SHOW_DEBUG_LOGS = false;

    private BlockManager blockManager;
    public List<int> listLongest;
    public List<Block> localSelectedBlocks;
    private List<int> listTemp;
    private bool needChecking;
    private float timeSinceLastCheck;
    private float animationGapTime;
    private bool matchFound;
    public static bool quitSearchingAtFirstMatch = false;
    public static bool iShuffling = false;

    public BlockMatchMaker(BlockManager blockManager)
    {
        this.blockManager = blockManager;
    }

    public void Destroy()
    {
    }

    public void SetNeedChecking()
    {
    }

    public void AnimateLongestMatch()
    {
    }

    public void InitiateTutorialFinger()
    {
        var blocks = BlockManager.Instance.blocks.data;

        // The cell (5,4) must exist and hold a block; otherwise indexing throws or .transform
        // dereferences null.
        var blockToRequest = blocks[5, 4];
        TutorialManager.RequestForFinger(blockToRequest.transform.position, null);
    }
}
