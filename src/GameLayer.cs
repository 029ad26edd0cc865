// Names of the sorting layers the game draws in
public static class GameLayer
{
    public const string Foreground = "Foreground";
    public const string ThreeDimensional = "ThreeDimensional";
    public const string PlayfieldBackground = "PlayfieldBackground";
    public const string Interface = "Interface";
    public const string GameModal = "GameModal";
}
