/*
 * Checks the board that Scene.BuildBoard assembles: loading from the level layout, the block logic
 * state machine, slime, replace and trap attachments, move counting, fences, teardown and the
 * tutorial finger. Every test builds a fresh board, so no state carries over between tests.
 * Subscribed reads a private event field by reflection to see which movement event an attachment
 * listens to. FenceCount counts fence sprites, inactive ones included, so the fence tests can
 * watch fences crack and disappear.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class BoardTests
{
    /// <summary>
    /// True when the named private event on the movement state has a handler whose target is the
    /// attachment; a null field value means nobody is subscribed. A wrong event name makes GetField
    /// answer null, and the call then throws.
    /// </summary>
    static bool Subscribed(BlockLogicStateMoveBlocks movement, string eventName, BlockAttachment attachment)
    {
        var handlers = (System.Delegate)typeof(BlockLogicStateMoveBlocks)
            .GetField(eventName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(movement);
        return handlers != null && handlers.GetInvocationList().Any(handler => handler.Target == attachment);
    }

    static int FenceCount(BlockManager blockManager)
    {
        // Passing true counts inactive fences too, so hiding a fence does not lower the count.
        return blockManager.GetComponentsInChildren<Sprite2D>(true).Length;
    }

    [Fact]
    public void StartBuildsTheLevelFromItsLayout()
    {
        // Building the board runs the level's start, which lays out blocks, attachments and fences
        // from the level data.
        var board = Scene.BuildBoard();
        var blockManager = BlockManager.Instance;

        Assert.Same(board.blockManager, blockManager);
        // Loading is cleared once the layout is built; slime placed while the flag is set gets the
        // long-lasting health seen in the slime test.
        Assert.False(Level.loading);
        // One block per cell of the 36-cell grid.
        Assert.Equal(36, blockManager.blocks.Count);
        var stone = blockManager.blocks.data[0, 0];
        Assert.Same(board.slimedStones.blockTypes[0], stone.data);
        Assert.Same(blockManager, stone.blockManager);
        // The reverse map from block to grid coordinates agrees with the cell the block sits in.
        Assert.Equal(new Vector2(0, 0), blockManager.blockToGridCoordinatesMap[stone]);
        Assert.Same(board.leaves.blockTypes[0], blockManager.blocks.data[5, 4].data);
        Assert.Equal(5f, blockManager.blocks.data[5, 4].gridX);
        Assert.Same(board.slime, stone.attachments.Single().type);
        // The layout places two fences, the ones the fence test hits at 2/3 and 4/1.
        Assert.Equal(2, FenceCount(blockManager));

        // Entering the special-attack step before any move passes straight on to the damage state,
        // since no enemy attack is due yet.
        var machine = blockManager.stateBlockMatch.stateMachine;
        machine.ChangeState(BlockLogicStateCreatureSpecialAttack.STATE_NAME, 0);
        Assert.Same(blockManager.stateBlockDamage, machine.currentState);
        machine.ChangeState(BlockLogicStateMoveBlocks.STATE_NAME, 0);
        Assert.Same(blockManager.stateBlockMovement, machine.currentState);

        // The dim layer sits under the HUD's parent, and it must be an instantiated copy set to
        // manual game speed, not the prefab itself.
        var dimLayer = board.hud.transform.parent.GetComponentInChildren<UITweenController>();
        Assert.True(dimLayer.shouldUseManualGameSpeed);
        Assert.NotSame(blockManager.dimLayerPrefab.gameObject, dimLayer.gameObject);
    }

    [Fact]
    public void AnAttachmentIsAddedOnceAndParentedToItsBlock()
    {
        var board = Scene.BuildBoard();
        var match = board.blockManager.stateBlockMatch;
        var block = board.blockManager.blocks.data[1, 1];

        // Adding the same attachment type twice to one block must leave a single attachment.
        match.AddAttachmentWithTypeToBlock(board.slime, block);
        match.AddAttachmentWithTypeToBlock(board.slime, block);

        var slime = block.attachments.Single();
        Assert.Same(block, slime.block);
        Assert.Same(block.transform, slime.transform.parent);
        // The attachment plays the animation named after its health, for example slime_72 for
        // slime added before the first move.
        Assert.True(slime.GetComponent<Animation>().IsPlaying("slime_" + slime.health));
    }

    [Fact]
    public void SlimeLastsLongWhileLoadingOrBeforeTheFirstMoveAndListensToTheMatchingMovementEvent()
    {
        var board = Scene.BuildBoard();
        var match = board.blockManager.stateBlockMatch;
        var movement = board.blockManager.stateBlockMovement;
        // This slime came from the layout while Level.loading was set.
        var loadedSlime = board.blockManager.blocks.data[0, 0].attachments.Single();
        // Slime is added before any move, after one move and after two moves, with EndSelection
        // counting each move in between.
        match.AddAttachmentWithTypeToBlock(board.slime, board.blockManager.blocks.data[1, 1]);
        match.EndSelection();
        match.AddAttachmentWithTypeToBlock(board.slime, board.blockManager.blocks.data[2, 2]);
        match.EndSelection();
        match.AddAttachmentWithTypeToBlock(board.slime, board.blockManager.blocks.data[3, 3]);

        // Slime placed while loading or before the first move gets health 72, while slime placed
        // after the first move gets health 1.
        Assert.Equal(72, loadedSlime.health);
        Assert.Equal(72, board.blockManager.blocks.data[1, 1].attachments.Single().health);
        var afterFirstMove = board.blockManager.blocks.data[2, 2].attachments.Single();
        var afterSecondMove = board.blockManager.blocks.data[3, 3].attachments.Single();
        Assert.Equal(1, afterFirstMove.health);
        // Loaded and first-move slime listen to BlockMovementComplete, while slime placed after
        // the second move listens to BlockMovementCompleteProcessed instead.
        Assert.True(Subscribed(movement, "BlockMovementComplete", loadedSlime));
        Assert.True(Subscribed(movement, "BlockMovementComplete", afterFirstMove));
        Assert.True(Subscribed(movement, "BlockMovementCompleteProcessed", afterSecondMove));
        Assert.False(Subscribed(movement, "BlockMovementComplete", afterSecondMove));

        // Damage unsubscribes the slime from the event it joined.
        afterSecondMove.Damage(null);
        Assert.False(Subscribed(movement, "BlockMovementCompleteProcessed", afterSecondMove));
    }

    [Fact]
    public void DamagedSlimeLeavesItsBlockUnfadedAndIsDestroyed()
    {
        var board = Scene.BuildBoard();
        var block = board.blockManager.blocks.data[0, 0];
        var slime = block.attachments.Single();
        // Fading the block first shows that removing the slime puts the block back to its idle
        // animation.
        block.SetFaded(true);
        Assert.True(block.GetComponent<Animation>().IsPlaying("block_faded"));

        slime.Damage(null);

        Assert.Empty(block.attachments);
        Assert.True(block.GetComponent<Animation>().IsPlaying("block_idle"));
        Assert.Null(slime.transform.parent);
        // Unity's overloaded equality reports a destroyed object as null, so this checks that the
        // slime was destroyed.
        Assert.True(slime == null);
        Assert.False(Subscribed(board.blockManager.stateBlockMovement, "BlockMovementComplete", slime));
    }

    [Fact]
    public void ReplaceBlockHealthIsTheMoveCount()
    {
        var board = Scene.BuildBoard();
        var match = board.blockManager.stateBlockMatch;
        // Three counted moves make moveCount 3, which a replace attachment then takes as its
        // health.
        match.EndSelection();
        match.EndSelection();
        match.EndSelection();

        match.AddAttachmentWithTypeToBlock(board.replace, board.blockManager.blocks.data[3, 3]);

        Assert.Equal(3, board.blockManager.blocks.data[3, 3].attachments.Single().health);
    }

    [Fact]
    public void ATrapOnATrappedBlockTakesTheOtherTrapsHealthPlusOneAndTheOtherTrapIsAddedAgain()
    {
        var board = Scene.BuildBoard();
        var match = board.blockManager.stateBlockMatch;
        var block = board.blockManager.blocks.data[4, 4];
        // A strong trap first puts a cage on the block; adding a plain trap then replaces that
        // cage instance.
        match.AddAttachmentWithTypeToBlock(board.strongTrap, block);
        var firstCage = block.attachments.Single();

        match.AddAttachmentWithTypeToBlock(board.trap, block);

        // The original cage is destroyed, yet a cage comes back first in the list with health 3,
        // and the new net gets 3 + 1 = 4.
        Assert.True(firstCage == null);
        Assert.Equal(new[] { "cage", "net" }, block.attachments.Select(a => a.type.name));
        Assert.Equal(3, block.attachments[0].health);
        Assert.Equal(4, block.attachments[1].health);
    }

    [Fact]
    public void ATrapComingOffLeavesTheLocalSelectionAtTheSameIndexAsTheLongestList()
    {
        var board = Scene.BuildBoard();
        var match = board.blockManager.stateBlockMatch;
        var block = board.blockManager.blocks.data[4, 4];
        match.AddAttachmentWithTypeToBlock(board.trap, block);
        var trap = block.attachments.Single();
        // With no selection in progress, a trap coming off leaves localSelectedBlocks null rather
        // than creating a list.
        trap.Damage(null);
        Assert.Null(match.blockMatchMaker.localSelectedBlocks);

        match.AddAttachmentWithTypeToBlock(board.trap, block);
        var other = board.blockManager.blocks.data[1, 1];
        // The trapped block is at index 1 of the selection and 20 is at index 1 of listLongest;
        // removing the trap drops both index-1 entries, leaving [other] and [10].
        match.blockMatchMaker.localSelectedBlocks = new System.Collections.Generic.List<Block> { other, block };
        match.blockMatchMaker.listLongest = new System.Collections.Generic.List<int> { 10, 20 };
        block.attachments.Single().Damage(null);

        Assert.Equal(new[] { other }, match.blockMatchMaker.localSelectedBlocks);
        Assert.Equal(new[] { 10 }, match.blockMatchMaker.listLongest);
    }

    [Fact]
    public void AMoveIsCountedAndClearsTheSelection()
    {
        var board = Scene.BuildBoard();
        var match = board.blockManager.stateBlockMatch;
        match.PushToSelection(board.blockManager.blocks.data[2, 2]);
        match.PushToSelection(board.blockManager.blocks.data[2, 3]);
        Assert.Equal(2, match.selectedBlocks.Count);

        // Ending a selection counts one move and empties the selection list.
        match.EndSelection();

        Assert.Equal(1, match.moveCount);
        Assert.Empty(match.selectedBlocks);
    }

    [Fact]
    public void FencesTakeDamageOnlyUnderTheFlagTheyAllowAndBreakAtNoHealth()
    {
        var board = Scene.BuildBoard();
        var movement = board.blockManager.stateBlockMovement;
        // The fence whose object name contains 2/3 is the horizontal one at grid 2, 3.
        var horizontal = board.blockManager.GetComponentsInChildren<Sprite2D>(true).First(f => f.name.Contains("2/3"));

        // With only the second flag set, this fence ignores the hit and stays full; with the first
        // flag it cracks, and its child sprite cracks with it.
        movement.DamageFences(2, 3, 1, false, true);
        Assert.True(horizontal.GetComponent<Animation>().IsPlaying("hedge_full"));
        movement.DamageFences(2, 3, 1, true, false);
        Assert.True(horizontal.GetComponent<Animation>().IsPlaying("hedge_cracked"));
        Assert.True(horizontal.transform.GetChild(0).GetComponent<Animation>().IsPlaying("hedge_cracked"));

        // The fence at 4, 1 takes the opposite flag: the first-flag hit leaves both fences
        // standing, and the second-flag hit breaks this one.
        movement.DamageFences(4, 1, 1, true, false);
        Assert.Equal(2, FenceCount(board.blockManager));
        movement.DamageFences(4, 1, 1, false, true);
        Assert.Equal(1, FenceCount(board.blockManager));
        // A second allowed hit on the cracked 2/3 fence breaks it, leaving no fences.
        movement.DamageFences(2, 3, 1, true, false);
        Assert.Equal(0, FenceCount(board.blockManager));
    }

    [Fact]
    public void DisablingTheBoardDestroysTheFences()
    {
        var board = Scene.BuildBoard();

        // Deactivating the block manager's object destroys its fences rather than hiding them,
        // since the count includes inactive ones.
        board.blockManager.gameObject.SetActive(false);

        Assert.Equal(0, FenceCount(board.blockManager));
    }

    [Fact]
    public void TheTutorialFingerIsShownAtBlockFiveFour()
    {
        var board = Scene.BuildBoard();

        // The finger is shown at the world position of block 5, 4, which in this scene is (2, -1,
        // 10).
        board.blockManager.stateBlockMatch.blockMatchMaker.InitiateTutorialFinger();

        Assert.True(board.hud.tutorialFinger.gameObject.activeSelf);
        Assert.Equal(new Vector3(2, -1, 10), board.hud.tutorialFinger.transform.position);
    }
}
