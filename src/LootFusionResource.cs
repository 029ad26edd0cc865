// A fusion resource that can be looted; resourceType indexes Inventory.fusionResources
public class LootFusionResource : LootData
{
    /// <summary>
    /// Not range-checked here; it must be a valid fusionResources index.
    /// </summary>
    public int resourceType;
}
