using System.Collections.Generic;
using UnityEngine;

// The player creature of one of the user's inventory bugs
public class UserPlayerCreature : PlayerCreature
{
    public UserPlayerCreature(Inventory.InventoryBug inventoryBug)
    {
        this.inventoryBug = inventoryBug;
        data = creatureStats = PlayerCreatureType.GetFromBugClass(inventoryBug.bugClass, inventoryBug.level);
    }

    // Spends the amounts from the inventory and raises the bug's level.
    // Answers the first item the inventory is short of, and then changes nothing.
    public IInventoryItemType requestEvolveWithResources(IList<InventoryItemAmount> amounts)
    {
        var inventory = User.CurrentPlayer.inventory;

        foreach (var amount in amounts)
        {
            if (inventory.fusionResources[((InventoryIngredient)amount.item).resourceType] < amount.amount)
                return amount.item;
        }

        foreach (var amount in amounts)
            inventory.FusionResourcesAdd(-amount.amount, ((InventoryIngredient)amount.item).resourceType);

        ++inventoryBug.level;
        return null;
    }
}
