// A kind of thing the player's inventory holds
public interface IInventoryItemType
{
}
