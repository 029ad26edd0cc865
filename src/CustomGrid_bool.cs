/// <summary>
/// A bool grid whose parameterless constructor makes it zero by zero.
/// </summary>
[System.Serializable]
public class CustomGrid_bool : CustomGrid<bool>
{
    public CustomGrid_bool() : base(0, 0)
    {
    }
}
