using UnityEngine;

public class GameplaySceneManager : MonoBehaviour
{
    public BlockManager blockManager;
    public CreatureManager creatureManager;

    // Root of the gameplay scene's NGUI interface
    public GameObject gameplaySceneNGUIManager;
}
