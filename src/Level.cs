using UnityEngine;

public class Level : MonoBehaviour
{
    public enum GameState
    {
    }

    public enum Team
    {
    }

    public static Level instance { get; private set; }

    // True while the board is built from the level layout
    public static bool loading;

    public GameplaySceneManager gameplaySceneManager;

    void Awake()
    {
        instance = this;
    }
}
