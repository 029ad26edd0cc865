/// <summary>
/// Declares an empty serializable class with no members of its own.
/// </summary>
[System.Serializable]
public class LocString
{
}
