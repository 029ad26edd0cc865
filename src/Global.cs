/// <summary>
/// Holds only the nested BugCollectionEntry class, which has no members.
/// </summary>
public static class Global
{
    public class BugCollectionEntry
    {
    }
}
