/// <summary>
/// Pairs an inventory item type with an amount, and the constructor stores both as given.
/// </summary>
public class InventoryItemAmount
{
    public IInventoryItemType item;
    public int amount;

    public InventoryItemAmount(IInventoryItemType item, int amount)
    {
        this.item = item;
        this.amount = amount;
    }
}
