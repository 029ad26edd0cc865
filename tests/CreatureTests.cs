/*
 * Checks how enemy creatures are placed from the level data and how the special-attack step of the
 * block state machine lets them attack. Slimed lists every block that carries slime. Move counts a
 * move, then enters the special-attack step, and answers only the blocks that are newly slimed by
 * comparing before and after. In every case tested, the machine ends in the damage state after
 * that step, whether or not an attack happened.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CreatureTests
{
    static List<Block> Slimed(Scene.Board board)
    {
        // Cast flattens the 2D grid in row order, with x outer and y inner.
        return board.blockManager.blocks.data.Cast<Block>().Where(b => b.attachments.Any(a => a.type == board.slime)).ToList();
    }

    // Counts a move, then enters the special-attack step; answers the blocks that got slime
    static List<Block> Move(Scene.Board board)
    {
        var before = Slimed(board);
        board.blockManager.stateBlockMatch.EndSelection();
        board.blockManager.stateBlockMatch.stateMachine.ChangeState(BlockLogicStateCreatureSpecialAttack.STATE_NAME, 0);
        // Except removes blocks that were slimed before the move, including the one slimed from
        // the layout.
        return Slimed(board).Except(before).ToList();
    }

    [Fact]
    public void StartPlacesTheLevelsEnemiesAtTheSlots()
    {
        var board = Scene.BuildBoard();

        // The slug is an instance created from the prototype and placed under slot 0; slot 1 stays
        // empty.
        var slug = board.creatureManager.enemyCreatureSlots[0].GetComponentInChildren<EnemyCreature>();
        Assert.Same(board.slug, slug.enemyCreatureData);
        Assert.Same(board.slug, slug.data);
        Assert.Same(board.slug.levelInfo[0], slug.levelInfo);
        Assert.NotSame(board.slug.enemyCreaturePrototype, slug);
        Assert.Equal(0, board.creatureManager.enemyCreatureSlots[1].childCount);
    }

    [Fact]
    public void TheSpecialAttackStepSlimesTwoBlocksEveryTwoMovesAtMostTwice()
    {
        var board = Scene.BuildBoard();
        var slug = board.creatureManager.enemyCreatureSlots[0].GetComponentInChildren<EnemyCreature>();

        // Moves 1 to 5 slime 0, 2, 0, 2, 0 blocks: the slug attacks on moves 2 and 4, making two
        // attacks, the last on turn 4.
        var slimedPerMove = Enumerable.Range(1, 5).Select(move => Move(board).Count).ToArray();

        Assert.Equal(new[] { 0, 2, 0, 2, 0 }, slimedPerMove);
        Assert.Equal(4, slug.turnOfLastSpecialAttack);
        Assert.Equal(2, slug.amountOfSpecialAttacksWhichAreAlreadyExecuted);
        Assert.Same(board.blockManager.stateBlockDamage, board.blockManager.stateBlockMatch.stateMachine.currentState);
        // Attack slime is placed after the first move, so it gets health 1, not the loaded slime's
        // 72.
        Assert.Equal(1, Slimed(board).Last().attachments.Single().health);
    }

    [Fact]
    public void TheStepAttacksOncePerMove()
    {
        var board = Scene.BuildBoard();
        Move(board);
        Move(board);

        // Re-entering the step without a new move must not attack again, so the count stays at 1.
        board.blockManager.stateBlockMatch.stateMachine.ChangeState(BlockLogicStateCreatureSpecialAttack.STATE_NAME, 0);

        Assert.Equal(1, board.creatureManager.enemyCreatureSlots[0].GetComponentInChildren<EnemyCreature>().amountOfSpecialAttacksWhichAreAlreadyExecuted);
    }

    [Fact]
    public void ALevelWithoutEnemiesHasNoAttackAndStillMovesOnToDamage()
    {
        // Passing false builds the board without enemy creatures.
        var board = Scene.BuildBoard(false);

        Assert.Empty(Move(board));
        Assert.Empty(Move(board));
        Assert.False(board.creatureManager.AttackWithCreature(0, null));
        Assert.Same(board.blockManager.stateBlockDamage, board.blockManager.stateBlockMatch.stateMachine.currentState);
    }

    [Fact]
    public void OnlyTheGivenEnemyAttacksAndARemovedOneNoMore()
    {
        var board = Scene.BuildBoard();
        var slug = board.creatureManager.enemyCreatureSlots[0].GetComponentInChildren<EnemyCreature>();
        board.blockManager.stateBlockMatch.EndSelection();
        board.blockManager.stateBlockMatch.EndSelection();

        // A prototype is not a placed creature, so it cannot attack; null lets any placed creature
        // attack, and after Remove none is left.
        Assert.False(board.creatureManager.AttackWithCreature(0, board.slug.enemyCreaturePrototype));
        board.creatureManager.Remove(slug);
        Assert.False(board.creatureManager.AttackWithCreature(0, null));
        board.creatureManager.Add(slug);
        Assert.True(board.creatureManager.AttackWithCreature(0, slug));
    }

    [Fact]
    public void AnAttackWithABlockGroupReplacesBlocksOfOtherGroups()
    {
        var board = Scene.BuildBoard();
        var slug = board.creatureManager.enemyCreatureSlots[0].GetComponentInChildren<EnemyCreature>();
        // The attack now creates two slimed stones instead of placing slime.
        slug.levelInfo.attack.specialAttackInfo = new CreatureType.SpecialAttackInfo { numberToCreate = 2, blockToCreate = board.slimedStones };
        board.blockManager.stateBlockMatch.EndSelection();
        board.blockManager.stateBlockMatch.EndSelection();

        Assert.True(board.creatureManager.AttackWithCreature(0, null));

        var stones = board.blockManager.blocks.data.Cast<Block>().Where(b => b.data == board.slimedStones.blockTypes[0]).ToList();
        // There are three stones: the one from the layout plus two that replaced blocks of other
        // groups. The grid still maps 36 blocks, each at its own coordinates. The new stones carry
        // slime with health 1, the loaded one 72.
        Assert.Equal(3, stones.Count);
        Assert.Equal(36, board.blockManager.blockToGridCoordinatesMap.Count);
        Assert.All(stones, stone => Assert.Same(stone, board.blockManager.blocks.data[(int)stone.gridX, (int)stone.gridY]));
        Assert.Equal(new[] { 1, 1, 72 }, stones.Select(stone => stone.attachments.Single().health).OrderBy(health => health));
    }
}
