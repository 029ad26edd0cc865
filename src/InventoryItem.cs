using System.Linq;

// An item of the player's inventory with the count the inventory holds of it
public class InventoryItem : IInventoryItemType
{
    public string name;
    public int count;

    public InventoryItem(string name, int count)
    {
        this.name = name;
        this.count = count;
    }

    public static InventoryItem GetItemForLootResource(LootFusionResource resource)
    {
        return User.CurrentPlayer.inventory.allInventoryItems.OfType<InventoryIngredient>().First(item => item.resourceType == resource.resourceType);
    }
}
