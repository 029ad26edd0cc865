/*
 * Checks the fiend popup and menu for a bug's level and form, growing a bug with fusion resources,
 * and the fallback of buying missing resources for gems. Scene.BuildFiends takes the gems and the
 * held amounts of fusion resources 0 and 1, and Scene.Bug makes a bug of the given level. Grow
 * clicks the popup's evolve button. Depending on level, resources and gems, that spends resources
 * and raises the level, opens the PurchaseRequestDialog, or at max level makes the bug primary.
 * CheckIfCanLevelUp and requestEvolveWithResources are also called directly.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class FiendTests
{
    static void Grow(Scene.Fiends fiends)
    {
        // Runs the evolve button's onClick delegates the way an NGUI click would.
        EventDelegate.Execute(fiends.popup.evolveButton.onClick);
    }

    [Fact]
    public void InitShowsTheFiendItsAttacksAndItsCosts()
    {
        var fiends = Scene.BuildFiends(100, 20, 5);

        // For a level 3 Sprout, the labels show its name, level and attack, and the costs for the
        // next level are 5 of resource 0 and 1 of resource 1.
        fiends.popup.Init(Scene.Bug(3));

        var popup = fiends.popup;
        Assert.Equal("Sprout", popup.fiendNameLabel.text);
        Assert.Equal("3", popup.fiendLevelLabel.text);
        Assert.Equal("Melee attack damage", popup.fiendAttackPowerTitle.text);
        Assert.Equal("33", popup.fiendAttackPowerNumber.text);
        Assert.Equal("Thorn Burst", popup.fiendSpecialAttackName.text);
        Assert.Equal("skill_thorn_burst", popup.fiendSpecialAttackIcon.spriteName);
        Assert.Equal(new[] { "5", "1" }, popup.resourceInfos.Select(r => r.resourceCostLabel.text));
        Assert.Equal("fusion_resource_1", popup.resourceInfos[1].resourceTypeSprite.spriteName);
        Assert.Equal("Grow", popup.evolveLabel.text);
        Assert.True(popup.evolveButton.gameObject.activeSelf);
        // At level 3, slot 0 is reached and slot 1 is not, so their level numbers get different
        // colours, and the unreached slot is darkened by its overlay and level box.
        Assert.Equal(NGUIMath.HexToColor(0xFFD017FFu), popup.fiendProgressSlots[0].levelNumber.color);
        Assert.Equal(NGUIMath.HexToColor(0xE4E0CFFFu), popup.fiendProgressSlots[1].levelNumber.color);
        Assert.Equal("earth_portrait", popup.fiendProgressSlots[2].fiendImage.mainTexture.name);
        Assert.Equal(new Color(0, 0, 0, 180f / 255f), popup.fiendProgressSlots[1].overlay.color);
        Assert.Equal(new Color(0, 0, 0, .9f), popup.fiendProgressSlots[1].levelBox.color);
        Assert.Equal(Color.white, popup.fiendProgressSlots[0].levelBox.color);

        var atSlotLevel = Scene.BuildFiends(100, 20, 5).popup;
        atSlotLevel.Init(Scene.Bug(0));
        // At level 0, only the first slot shows its check mark.
        Assert.Equal(new[] { 1f, 0f, 0f }, atSlotLevel.fiendProgressSlots.Select(slot => slot.checkMark.alpha));
    }

    [Fact]
    public void AnEntryForANotYetReachedFormShowsThatFormOnly()
    {
        var fiends = Scene.BuildFiends(100, 20, 5);
        var bug = Scene.Bug(3);
        // Pointing the next level at the Oak form shows that form's name and hides its attacks,
        // costs and evolve button.
        bug.nextLevelDestinationPlayerCreatureType = fiends.oak;

        fiends.popup.Init(bug);

        Assert.Equal("Oak", fiends.popup.fiendNameLabel.text);
        Assert.False(fiends.popup.fiendAttackPowerContainer.gameObject.activeSelf);
        Assert.False(fiends.popup.fiendSpecialAttackContainer.gameObject.activeSelf);
        Assert.False(fiends.popup.resourceContainer.gameObject.activeSelf);
        Assert.False(fiends.popup.evolveButton.gameObject.activeSelf);
    }

    [Fact]
    public void AtMaxLevelTheCostsShowTheMaxLevelTextAndTheGrowParts()
    {
        var fiends = Scene.BuildFiends(100, 20, 5);

        // Level 10 is the max level: the costs read max level, the button says Evolve rather than
        // Grow, and the progress fill is hidden.
        fiends.popup.Init(Scene.Bug(10));

        Assert.All(fiends.popup.resourceInfos, r => Assert.Equal("max level", r.resourceCostLabel.text));
        Assert.False(fiends.popup.resourceInfos[0].resourceTypeSprite.gameObject.activeSelf);
        Assert.Equal("Evolve", fiends.popup.evolveLabel.text);
        Assert.False(fiends.popup.fiendProgressBarFill.gameObject.activeSelf);
        Assert.Equal("progress_bar_arrowless", fiends.popup.fiendProgressBarSprite.spriteName);
    }

    [Fact]
    public void GrowWithEnoughResourcesSpendsThemAndRaisesTheLevel()
    {
        var fiends = Scene.BuildFiends(100, 20, 5);
        var bug = Scene.Bug(2);
        fiends.popup.Init(bug);

        // Growing from level 2 to 3 spends 4 and 1, so 20 and 5 become 16 and 4, and no gems are
        // touched.
        Grow(fiends);

        Assert.Equal(3, bug.level);
        Assert.Equal(new[] { 16, 4 }, fiends.inventory.fusionResources);
        Assert.Equal(100, fiends.inventory.gems);
        // The unlock text is set, but its label stays hidden.
        Assert.Equal("New skill unlocked: Thorn Burst", fiends.popup.levelUpInfoLabel.text);
        Assert.False(fiends.popup.levelUpInfoLabel.gameObject.activeSelf);
        Assert.Equal(GameLayer.Interface, fiends.popup.levelUpParticles.renderer.sortingLayerName);
        Assert.False(fiends.purchaseDialog.gameObject.activeSelf);
    }

    [Fact]
    public void GrowIntoANewFormRunsTheEvolveSteps()
    {
        var fiends = Scene.BuildFiends(100, 20, 5);
        var bug = Scene.Bug(4);
        var fades = NGUITools.FindChildByName(fiends.popup.gameObject, "alpha_fade_animations").transform;
        // Setting the fade's factor to 1 first shows that growing resets it to 0.
        fades.GetChild(0).GetComponent<TweenAlpha>().tweenFactor = 1;
        fiends.popup.Init(bug);

        // Level 4 to 5 is a change of form, so the evolve steps run instead of the plain level-up.
        Grow(fiends);

        Assert.Equal(5, bug.level);
        Assert.Null(fiends.popup.levelUpInfoLabel.text);
        Assert.True(fiends.popup.fiendDestination.GetComponent<Animation>().IsPlaying("fiend_bounce_in"));
        Assert.True(fiends.popup.fiendDestination.gameObject.activeSelf);
        // The new form starts at zero scale for its bounce-in, and slot 1's old image is hidden.
        Assert.Equal(Vector3.zero, fiends.popup.fiendDestination.transform.localScale);
        Assert.False(fiends.popup.fiendProgressSlots[1].fiendImage.enabled);
        // Two renderers under the popup's parent are moved to the GameModal sorting layer.
        Assert.Equal(2, fiends.popup.visibleObject.transform.parent.GetComponentsInChildren<Renderer>(true).Count(r => r.sortingLayerName == GameLayer.GameModal));
        var fade = fades.GetChild(0).GetComponent<TweenAlpha>();
        Assert.Equal(0f, fade.tweenFactor);
        Assert.Equal(1f, fade.to);
        Assert.Equal(0.5f, fade.duration);
    }

    [Fact]
    public void GrowShortOfResourcesOffersThemForGemsAndTheConfirmedPurchaseReinitsThePopup()
    {
        // Only 2 of resource 0 are held, while level 4 needs 6 of it and 1 of resource 1.
        var fiends = Scene.BuildFiends(100, 2, 5);
        var bug = Scene.Bug(4);
        fiends.popup.Init(bug);

        // The shortfall is 6 - 2 = 4 of resource 0; resource 1 gives 1 - 5 = -4 and is dropped.
        // The dialog offers the 4 units at a bracket price of 8 gems, and nothing is spent yet.
        Grow(fiends);

        Assert.True(fiends.purchaseDialog.gameObject.activeSelf);
        Assert.Equal("8", fiends.purchaseDialog.priceLabel.text);
        Assert.Equal(4, bug.level);

        // Clearing the label proves that the dialog's close callback reinitialises the popup.
        fiends.popup.fiendLevelLabel.text = null;
        // Confirm pays 100 - 8 = 92 gems and adds 4, making resource 0 exactly 6, then closes the
        // dialog.
        fiends.purchaseDialog.Confirm();

        Assert.False(fiends.purchaseDialog.gameObject.activeSelf);
        Assert.Equal(92, fiends.inventory.gems);
        Assert.Equal(new[] { 6, 5 }, fiends.inventory.fusionResources);
        Assert.Equal("4", fiends.popup.fiendLevelLabel.text);

        // The resources now cover the cost, so Grow raises the level.
        Grow(fiends);
        Assert.Equal(5, bug.level);
        fiends.popup.Init(Scene.Bug(10));
        // Growing a max-level bug leaves the shown level at 10.
        Grow(fiends);
        Assert.Equal("10", fiends.popup.fiendLevelLabel.text);
    }

    [Fact]
    public void GrowShortOfResourcesAndGemsChangesNothing()
    {
        // 7 gems cannot pay the 8-gem price, so TryTrigger answers false before touching the
        // dialog or the inventory.
        var fiends = Scene.BuildFiends(7, 2, 5);
        var bug = Scene.Bug(4);
        fiends.popup.Init(bug);

        Grow(fiends);

        Assert.False(fiends.purchaseDialog.gameObject.activeSelf);
        Assert.Equal(7, fiends.inventory.gems);
        Assert.Equal(new[] { 2, 5 }, fiends.inventory.fusionResources);
        Assert.Equal(4, bug.level);
    }

    [Fact]
    public void GrowAtMaxLevelMakesTheBugPrimaryThroughTheFusionInterfaceWhenInFusion()
    {
        var fiends = Scene.BuildFiends(100, 20, 5);
        var bug = Scene.Bug(10);
        fiends.popup.Init(bug);
        // Outside fusion, growing a max-level bug makes it primary at once.
        Grow(fiends);
        Assert.Same(bug, User.CurrentPlayer.primaryInventoryBug);

        var fusing = Scene.Bug(10);
        fusing.isInFusion = true;
        fiends.popup.Init(fusing);
        // In fusion, the bug becomes primary only when the purchase dialog's Close runs its
        // callback, and closing without Confirm spends no gems.
        Grow(fiends);
        Assert.Same(bug, User.CurrentPlayer.primaryInventoryBug);
        fiends.purchaseDialog.Close();
        Assert.Same(fusing, User.CurrentPlayer.primaryInventoryBug);
        Assert.Equal(100, fiends.inventory.gems);

        var other = Scene.Bug(10);
        fiends.popup.Init(other);
        Grow(fiends);
        Assert.Same(other, User.CurrentPlayer.primaryInventoryBug);
    }

    [Fact]
    public void CheckIfCanLevelUpFillsTheNextLevelsCostsAndAnswersWhetherTheyAreCovered()
    {
        Scene.BuildFiends(100, 6, 1);
        // Only items with a count above zero count as held.
        var have = User.CurrentPlayer.inventory.allInventoryItems.Where(item => item.count > 0).Cast<IInventoryItemType>().ToList();
        var needed = new List<InventoryItemAmount>();

        // Level 4 needs exactly 6 and 1, which is all that is held, so the cost is covered.
        Assert.True(Scene.Bug(4).CheckIfCanLevelUp(have, needed));
        Assert.Equal(new[] { 6, 1 }, needed.Select(n => n.amount));
        Assert.Equal(new[] { 0, 1 }, needed.Select(n => ((InventoryIngredient)n.item).resourceType));
        // Level 5's cost is not covered by the same holdings.
        Assert.False(Scene.Bug(5).CheckIfCanLevelUp(have, new List<InventoryItemAmount>()));

        User.CurrentPlayer.inventory.fusionResources[1] = 0;
        have = User.CurrentPlayer.inventory.allInventoryItems.Where(item => item.count > 0).Cast<IInventoryItemType>().ToList();
        // Once resource 1 is gone from the held items, level 0's cost is not covered.
        Assert.False(Scene.Bug(0).CheckIfCanLevelUp(have, new List<InventoryItemAmount>()));
        needed.Clear();
        // A max-level bug has no next level, so it answers false and adds no costs.
        Assert.False(Scene.Bug(10).CheckIfCanLevelUp(have, needed));
        Assert.Empty(needed);
    }

    [Fact]
    public void AnEvolveRequestThatIsShortAnswersTheItemAndSpendsNothing()
    {
        // Resource 1 is empty, so the first check loop returns its item before the spending loop
        // runs.
        var fiends = Scene.BuildFiends(100, 20, 0);
        var bug = Scene.Bug(1);
        var needed = new List<InventoryItemAmount>();
        bug.CheckIfCanLevelUp(new List<IInventoryItemType>(), needed);

        var failed = new UserPlayerCreature(bug).requestEvolveWithResources(needed);

        // needed[1] is resource 1, the first item the inventory is short of; resource 0 stays at
        // 20 and the level stays at 1.
        Assert.Same(needed[1].item, failed);
        Assert.Equal(new[] { 20, 0 }, fiends.inventory.fusionResources);
        Assert.Equal(1, bug.level);
    }

    [Fact]
    public void TheMenuShowsTheNextLevelWhenTheBugCanLevelUpAndIsReinitByTheLevelUpMessage()
    {
        var fiends = Scene.BuildFiends(100, 20, 5);
        var bug = Scene.Bug(2);

        // For a level 2 bug that can level up, the menu names the next level, 3.
        fiends.menu.Init(bug);
        Assert.Equal("Sprout level 3", fiends.menu.nameLabel.text);
        Assert.True(fiends.menu.levelUpButton.gameObject.activeSelf);

        bug.level = 3;
        // The level-up message reinitialises the menu, which now names level 4.
        fiends.menu.gameObject.SendMessage("OnFiendLeveledUp", bug);
        Assert.Equal("Sprout level 4", fiends.menu.nameLabel.text);

        // Once the bug is primary, the level-up button is hidden.
        User.CurrentPlayer.primaryInventoryBug = bug;
        fiends.menu.Init(bug);
        Assert.False(fiends.menu.levelUpButton.gameObject.activeSelf);
    }

    [Fact]
    public void TheMenuShowsTheActiveFiendsNameAndHidesTheButtonOfAnActiveOneAtMaxLevel()
    {
        var fiends = Scene.BuildFiends(0, 0, 0);
        var bug = Scene.Bug(10);
        // The active bug at max level is named without a level and its button is hidden; another
        // max-level bug keeps the button.
        User.CurrentPlayer.activeInventoryBug = bug;

        fiends.menu.Init(bug);

        Assert.Equal("Sprout", fiends.menu.nameLabel.text);
        Assert.True(fiends.menu.nameLabel.gameObject.activeSelf);
        Assert.False(fiends.menu.levelUpButton.gameObject.activeSelf);
        fiends.menu.Init(Scene.Bug(10));
        Assert.True(fiends.menu.levelUpButton.gameObject.activeSelf);
    }
}
