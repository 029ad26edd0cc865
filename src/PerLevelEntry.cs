/// <summary>
/// Holds only an empty serializable nested Entry class and nothing else.
/// </summary>
public class PerLevelEntry
{
    [System.Serializable]
    public class Entry
    {
    }
}
