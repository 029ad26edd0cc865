using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Offers the fusion resources the player is missing for in-game gems
public class PurchaseRequestDialog : PurchaseDialog
{
    public UILabel priceLabel;

    private static PurchaseRequestDialog instance;

    private List<InventoryItemAmount> missingItems;
    private int gemPrice;
    private System.Action<PurchaseDialog> onClosed;

    void Awake()
    {
        instance = this;
    }

    // Offers what the bug misses for its next level; false when the player's gems can't pay for it
    public static bool TryTriggerPurchaseDialogForInventoryBug(Inventory.InventoryBug inventoryBug, System.Action<PurchaseDialog> onClosed)
    {
        var fusionResources = User.CurrentPlayer.inventory.fusionResources;
        var needed = new List<InventoryItemAmount>();
        inventoryBug.CheckIfCanLevelUp(new List<IInventoryItemType>(), needed);

        var missing = needed
            .Select(n => new InventoryItemAmount(n.item, n.amount - fusionResources[((InventoryIngredient)n.item).resourceType]))
            .Where(m => m.amount > 0);
        return TryTrigger(missing.ToList(), onClosed);
    }

    // Offers one more of the item; false when the player's gems can't pay for it
    public static bool TryTriggerPurchaseDialogForInventoryItem(IInventoryItemType item, System.Action<PurchaseDialog> onClosed)
    {
        return TryTrigger(new List<InventoryItemAmount> { new InventoryItemAmount(item, 1) }, onClosed);
    }

    private static bool TryTrigger(List<InventoryItemAmount> missing, System.Action<PurchaseDialog> onClosed)
    {
        var price = missing.Sum(m => GemCost(((InventoryIngredient)m.item).resourceType, m.amount));
        if (price > User.CurrentPlayer.inventory.gems)
            return false;

        instance.missingItems = missing;
        instance.gemPrice = price;
        instance.onClosed = onClosed;
        instance.priceLabel.text = price.ToString();
        instance.gameObject.SetActive(true);
        return true;
    }

    // The gems for an amount of a fusion resource, within the cost bracket the amount falls in
    private static int GemCost(int resourceType, int amount)
    {
        var brackets = EconomyData.Instance.gemCostForFusionResources[resourceType].costBrackets;
        var bracket = brackets.FirstOrDefault(b => amount <= b.lastLevel) ?? brackets.Last();
        var progress = (amount - bracket.firstLevel) / (bracket.lastLevel - bracket.firstLevel);
        return (int)System.Math.Ceiling(bracket.firstCost + (bracket.lastCost - bracket.firstCost) * progress);
    }

    // Pays the gems and adds the missing resources
    public void Confirm()
    {
        var inventory = User.CurrentPlayer.inventory;
        inventory.GemsAdd(-gemPrice, false);

        foreach (var item in missingItems)
            inventory.FusionResourcesAdd(item.amount, ((InventoryIngredient)item.item).resourceType);

        Close();
    }

    public void Close()
    {
        gameObject.SetActive(false);
        onClosed(this);
    }
}
