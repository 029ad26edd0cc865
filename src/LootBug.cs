/// <summary>
/// A kind of loot data that declares no members of its own.
/// </summary>
public class LootBug : LootData
{
}
