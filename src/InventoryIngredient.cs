// A fusion resource as an inventory item
public class InventoryIngredient : InventoryItem
{
    public int resourceType;

    public InventoryIngredient(int resourceType, int count) : base("fusion_resource_" + resourceType, count)
    {
        this.resourceType = resourceType;
    }
}
