// The engine's part: builds the scene objects and assets that the game's Unity scenes and prefabs would
// hold, wires them as the scenes do and runs their Start. Shared by the example and the tests.
using System.Linq;
using UnityEngine;

public static class Scene
{
    public static T Add<T>(GameObject parent, string name) where T : Component
    {
        var child = new GameObject(name);
        if (parent != null)
            child.transform.parent = parent.transform;
        return child.AddComponent<T>();
    }

    static T Asset<T>(string name) where T : ScriptableObject
    {
        var asset = ScriptableObject.CreateInstance<T>();
        asset.name = name;
        return asset;
    }

    // The fiend inventory's progress bar prefab
    public static FiendInventoryProgressBar ProgressBar(GameObject parent)
    {
        var bar = Add<FiendInventoryProgressBar>(parent, "progress_bar");
        bar.gameObject.AddComponent<TweenWidth>();
        bar.GetComponent<UISprite>().width = 40;
        bar.maxWidth = 200;
        return bar;
    }
}
