/// <summary>
/// Uppercases a string's first character; null or empty come back unchanged.
/// </summary>
public static class StringExtensions
{
    public static string capitalizeFirstLetter(this string text)
    {
        return string.IsNullOrEmpty(text) ? text : char.ToUpper(text[0]) + text.Substring(1);
    }
}
