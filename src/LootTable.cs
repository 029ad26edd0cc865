/// <summary>
/// Holds only an empty nested Reward class and no other members.
/// </summary>
public class LootTable
{
    public class Reward
    {
    }
}
