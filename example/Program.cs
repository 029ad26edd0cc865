// The start: builds the scenes as Unity would, plays each job of the game's scripts once and prints
// what came back.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Scene.ProgressBar builds the bar with no parent, a sprite 40 wide and a maxWidth of 200.
        // After each fillAmount is set, the TweenWidth on the same object is read, so the printed
        // from, to and duration are what that fill left on the tween.
        Console.WriteLine("== Fiend inventory progress bar");
        var bar = Scene.ProgressBar(null);
        var tween = bar.GetComponent<TweenWidth>();
        foreach (var fill in new[] { 0.5f, 0.8f })
        {
            bar.fillAmount = fill;
            Console.WriteLine("fillAmount " + fill + ": tween from " + tween.from + " to " + tween.to + " over " + tween.duration + "s");
        }

        // Each section starts by building a fresh scene through Scene, which reassigns the static
        // Data.currentLevel or User.CurrentPlayer.
        PlayBoard();
        PlayCreatures();
        PlayFiends();
    }

    /// <summary>
    /// Fills the pop-up and the menu for the bug and prints what each shows. The attack,
    /// special-attack and button parts are read only while their game objects are active, so a
    /// hidden part prints nothing instead of old text.
    /// </summary>
    static void ShowFiend(Scene.Fiends fiends, Inventory.InventoryBug bug)
    {
        var popup = fiends.popup;
        popup.Init(bug);
        Console.WriteLine("pop-up: " + popup.fiendNameLabel.text + " level " + popup.fiendLevelLabel.text
            + (popup.fiendAttackPowerContainer.gameObject.activeSelf ? ", " + popup.fiendAttackPowerTitle.text + " " + popup.fiendAttackPowerNumber.text : "")
            + (popup.fiendSpecialAttackContainer.gameObject.activeSelf ? ", special attack " + popup.fiendSpecialAttackName.text + " (" + popup.fiendSpecialAttackIcon.spriteName + ")" : "")
            + ", costs " + string.Join(" / ", popup.resourceInfos.Select(r => r.resourceCostLabel.text))
            + (popup.evolveButton.gameObject.activeSelf ? ", button " + popup.evolveLabel.text : ", no button"));
        fiends.menu.Init(bug);
        Console.WriteLine("menu: " + (fiends.menu.nameLabel.gameObject.activeSelf ? fiends.menu.nameLabel.text : "no name")
            + ", level-up button " + (fiends.menu.levelUpButton.gameObject.activeSelf ? "shown" : "hidden"));
    }

    static void Grow(Scene.Fiends fiends, Inventory.InventoryBug bug)
    {
        // Runs the evolve button's onClick delegates directly, as a tap would. Scene.BuildFiends
        // creates the purchase dialog inactive, so the dialog appears in the line only if this
        // click opened it.
        EventDelegate.Execute(fiends.popup.evolveButton.onClick);
        Console.WriteLine("Grow: level " + bug.level + ", gems " + fiends.inventory.gems + ", resources " + string.Join("/", fiends.inventory.fusionResources)
            + (fiends.purchaseDialog.gameObject.activeSelf ? ", purchase offered for " + fiends.purchaseDialog.priceLabel.text + " gems" : "")
            + (fiends.popup.levelUpInfoLabel.text != null ? ", level-up info '" + fiends.popup.levelUpInfoLabel.text + "'" : ""));
    }

    static void PlayFiends()
    {
        Console.WriteLine("== Fiends: a bug that can level up");
        // A level-up from level 2 asks 2 + 2 = 4 of resource 0 and 1 of resource 1, and the player
        // holds 20 and 5.
        var fiends = Scene.BuildFiends(100, 20, 5);
        var bug = Scene.Bug(2);
        ShowFiend(fiends, bug);
        Grow(fiends, bug);
        // Sends the menu's object the OnFiendLeveledUp message with the bug, then reads the name
        // label to see what the handler left there.
        fiends.menu.gameObject.SendMessage("OnFiendLeveledUp", bug);
        Console.WriteLine("menu after OnFiendLeveledUp: " + fiends.menu.nameLabel.text);

        Console.WriteLine("== Fiends: one short of resources whose gems suffice");
        // Level 4 asks 2 + 4 = 6 of resource 0 while 2 are held, and 1 of resource 1 while 5 are
        // held. Only resource 0 falls short, and the 100 gems are there to cover it.
        fiends = Scene.BuildFiends(100, 2, 5);
        bug = Scene.Bug(4);
        ShowFiend(fiends, bug);
        Grow(fiends, bug);
        // The purchase is confirmed and Grow is clicked again. Level 5 is Oak's minBugLevel, so
        // the destination texture name shows which portrait the pop-up ends on.
        fiends.purchaseDialog.Confirm();
        Console.WriteLine("purchase confirmed: gems " + fiends.inventory.gems + ", resources " + string.Join("/", fiends.inventory.fusionResources));
        Grow(fiends, bug);
        Console.WriteLine("evolved: new look " + fiends.popup.fiendDestination.mainTexture.name + ", bouncing in "
            + fiends.popup.fiendDestination.GetComponent<Animation>().IsPlaying("fiend_bounce_in"));
        ShowFiend(fiends, bug);

        Console.WriteLine("== Fiends: one short of resources without the gems");
        // The same shortage as the case above, but with 0 gems, so there is nothing to pay for the
        // missing resource.
        fiends = Scene.BuildFiends(0, 2, 5);
        bug = Scene.Bug(4);
        ShowFiend(fiends, bug);
        Grow(fiends, bug);

        Console.WriteLine("== Fiends: a bug at max level");
        fiends = Scene.BuildFiends(100, 20, 5);
        // Level 10 equals the playerCreatureMaxLevel set in Scene.BuildFiends, and Scene.Form
        // defines costs only for levels 0 to 9.
        bug = Scene.Bug(10);
        ShowFiend(fiends, bug);
        Grow(fiends, bug);
        Console.WriteLine("primary bug is it: " + (User.CurrentPlayer.primaryInventoryBug == bug));
    }

    static void PlayCreatures()
    {
        Console.WriteLine("== Creatures: enemies of the level");
        // The board is built with the slug as the level's only enemy, and the first of the two
        // slots is read for it.
        var board = Scene.BuildBoard();
        var slug = board.creatureManager.enemyCreatureSlots[0].GetComponentInChildren<EnemyCreature>();
        Console.WriteLine("slot 0 holds " + slug.name + " of type " + slug.enemyCreatureData.name + ", counter attack every "
            + slug.levelInfo.attack.turnsCount + " moves, at most " + slug.levelInfo.attack.attackLimit + " times");

        Console.WriteLine("== Creatures: special-attack turn step");
        var blockManager = board.blockManager;
        // The slug attacks every 2 moves, at most 2 times, so five moves run past the last attack
        // it is allowed.
        for (int move = 1; move <= 5; move++)
        {
            // Ends a move with nothing selected. The state machine is then forced into the
            // special-attack state with the match state's done code, so each pass runs one
            // special-attack turn.
            blockManager.stateBlockMatch.EndSelection();
            // This list is taken before the attack. It keeps the stone at (0,0), slimed from the
            // start, and slime from earlier moves out of the new set worked out below.
            var before = blockManager.blocks.data.Cast<Block>().Where(b => b.attachments.Any(a => a.type == board.slime)).ToList();
            blockManager.stateBlockMatch.stateMachine.ChangeState(BlockLogicStateCreatureSpecialAttack.STATE_NAME, BlockLogicStateBlockMatching.ReturnCodeDone);
            // Except against the snapshot leaves only the blocks slimed on this turn. The query is
            // lazy, so it is evaluated when printed, after ChangeState.
            var slimed = blockManager.blocks.data.Cast<Block>().Where(b => b.attachments.Any(a => a.type == board.slime)).Except(before);
            Console.WriteLine("move " + move + ": attacks done " + slug.amountOfSpecialAttacksWhichAreAlreadyExecuted + ", slime put on "
                + (slimed.Any() ? string.Join(" ", slimed.Select(b => "(" + b.gridX + "," + b.gridY + ")")) : "no block")
                + "; now in " + blockManager.stateBlockMatch.stateMachine.currentState.GetType().Name);
        }
    }

    /// <summary>
    /// Lists each attachment as its type name and health, separated by commas. A block without
    /// attachments gives an empty string.
    /// </summary>
    static string Attachments(Block block)
    {
        return string.Join(", ", block.attachments.Select(a => a.type.name + " (health " + a.health + ")"));
    }

    static void PlayBoard()
    {
        Console.WriteLine("== Board: level set-up");
        var board = Scene.BuildBoard();
        var blockManager = BlockManager.Instance;
        var blocks = blockManager.blocks;
        // Block (0,0) is the only cell with x + y = 0, so it alone is a slimed stone, while (1,0)
        // is a leaf.
        Console.WriteLine("blocks: " + blocks.Count + ", block (0,0): " + blocks.data[0, 0].data.name + " with " + Attachments(blocks.data[0, 0])
            + ", block (1,0): " + blocks.data[1, 0].data.name);
        Console.WriteLine("states: " + string.Join(", ", new StateMachine.State[] { blockManager.stateBlockMatch, blockManager.stateBlockDamage,
            blockManager.stateBlockMovement, blockManager.stateCreatureSpecialAttack }.Select(s => s.GetType().Name)));
        // Passing true also counts inactive fences. The level places two fences, a horizontal one
        // at (2,3) and a vertical one at (4,1), because the other horizontal entry has type 0,
        // which means no fence.
        Console.WriteLine("fences: " + string.Join(", ", blockManager.GetComponentsInChildren<Sprite2D>(true).Select(f => f.name)));
        // The dim layer is searched under the HUD's parent, the NGUI root made in
        // Scene.BuildBoard. The block manager's dimLayerPrefab is what carries the
        // UITweenController.
        var dimLayer = board.hud.transform.parent.GetComponentInChildren<UITweenController>();
        Console.WriteLine("dim layer under the NGUI root: " + dimLayer.name + ", manual game speed " + dimLayer.shouldUseManualGameSpeed);

        Console.WriteLine("== Board: attachments and moves");
        var match = blockManager.stateBlockMatch;
        // Slime is added twice to one block before any move, to show how a repeated attachment of
        // the same type is kept.
        match.AddAttachmentWithTypeToBlock(board.slime, blocks.data[1, 1]);
        match.AddAttachmentWithTypeToBlock(board.slime, blocks.data[1, 1]);
        Console.WriteLine("slime before the first move, added twice to (1,1): " + Attachments(blocks.data[1, 1]));
        // (2,2) and (2,3) are neighbouring leaves, selected one after the other before
        // EndSelection plays them as a move.
        match.PushToSelection(blocks.data[2, 2]);
        match.PushToSelection(blocks.data[2, 3]);
        Console.WriteLine("selected " + match.selectedBlocks.Count + " blocks");
        match.EndSelection();
        Console.WriteLine("after the move: moveCount " + match.moveCount + ", selected " + match.selectedBlocks.Count);
        // A second EndSelection with nothing selected makes the lines below happen after move 2.
        match.EndSelection();
        match.AddAttachmentWithTypeToBlock(board.slime, blocks.data[1, 2]);
        // The spore type has health 0, while slime has health 1.
        match.AddAttachmentWithTypeToBlock(board.replace, blocks.data[3, 3]);
        Console.WriteLine("after move 2: slime on (1,2): " + Attachments(blocks.data[1, 2]) + "; replace-block on (3,3): " + Attachments(blocks.data[3, 3]));
        var slimed = blocks.data[1, 2];
        // The block is faded first, so the block_idle check after the damage starts from the faded
        // state.
        slimed.SetFaded(true);
        slimed.attachments[0].Damage(null);
        Console.WriteLine("slime damaged: (1,2) holds [" + Attachments(slimed) + "], idle again " + slimed.GetComponent<Animation>().IsPlaying("block_idle"));

        Console.WriteLine("== Board: trapped blocks");
        var trapped = blocks.data[4, 4];
        // The cage (health 3) goes on first and the net (health 1) second, so the print shows how
        // a second trap is kept on a block that is already trapped.
        match.AddAttachmentWithTypeToBlock(board.strongTrap, trapped);
        match.AddAttachmentWithTypeToBlock(board.trap, trapped);
        Console.WriteLine("cage, then net on (4,4): " + Attachments(trapped));

        Console.WriteLine("== Board: tutorial finger");
        // Block (5,4)'s position is printed beside the finger's so the two can be compared.
        match.blockMatchMaker.InitiateTutorialFinger();
        Console.WriteLine("finger shown " + board.hud.tutorialFinger.gameObject.activeSelf + " at " + board.hud.tutorialFinger.transform.position
            + ", block (5,4) at " + blocks.data[5, 4].transform.position);
        Console.WriteLine("== Board: fences");
        // The Animation of the first fence found, read after each hit below.
        var fenceAnimation = blockManager.GetComponentsInChildren<Sprite2D>(true)[0].GetComponent<Animation>();
        // The fence type lets horizontal fences be damaged by nearby chains and vertical ones by
        // bombs, so this bomb beside the horizontal fence at (2,3) is a case that fence is not set
        // to take. The chain call that follows is such a case, and with health 2 a single hit
        // would leave the fence cracked rather than broken.
        blockManager.stateBlockMovement.DamageFences(2, 3, 1, false, true);
        Console.WriteLine("bomb next to the horizontal fence: cracked " + fenceAnimation.IsPlaying("hedge_cracked"));
        blockManager.stateBlockMovement.DamageFences(2, 3, 1, true, false);
        Console.WriteLine("chain next to it: cracked " + fenceAnimation.IsPlaying("hedge_cracked"));
        // The vertical fence at (4,1) has health 1 and can be damaged by bombs, so the count shows
        // whether one bomb removes it.
        blockManager.stateBlockMovement.DamageFences(4, 1, 1, false, true);
        Console.WriteLine("bomb next to the vertical fence: fences left " + blockManager.GetComponentsInChildren<Sprite2D>(true).Length);
        // Disabling the board and counting again with inactive children included shows whether the
        // fences outlive the manager being switched off.
        blockManager.gameObject.SetActive(false);
        Console.WriteLine("board disabled: fences left " + blockManager.GetComponentsInChildren<Sprite2D>(true).Length);

    }
}
