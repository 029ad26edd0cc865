using UnityEngine;

public class UIFusionInterfaceController : MonoBehaviour
{
    public static UIFusionInterfaceController Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }

    // A bug in fusion that has reached its max level can be fused as an ingredient
    public bool CanFuseIngredient(Inventory.InventoryBug inventoryBug, out Inventory.InventoryBug ingredient)
    {
        ingredient = inventoryBug;
        return inventoryBug.isInFusion && inventoryBug.IsAtMaxLevel;
    }
}
