/// <summary>
/// Holds the current player statically, with an inventory and two inventory bug references.
/// </summary>
public class User
{
    public static User CurrentPlayer { get; set; }

    public Inventory inventory = new Inventory();
    public Inventory.InventoryBug activeInventoryBug;
    public Inventory.InventoryBug primaryInventoryBug;
}
