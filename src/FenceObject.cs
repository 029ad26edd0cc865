/*
 * Fences between cells, kept as plain objects in two static grids, one horizontal and one
 * vertical. LoadFences fills both grids from a level layout, and each fence builds its scene
 * object under the board using the H or V settings of its FenceTypeData. DamageFences lowers the
 * health of the fences at a cell that accept the given kind of damage and destroys those reaching
 * zero; DestroyFences removes all of them. Because the grids are static, each LoadFences call
 * replaces the previous board's grids.
 */
using UnityEngine;

// not an actual prefab
public class FenceObject
{
    private FenceTypeData fenceData;
    private BlockManager blockManager;
    private static CustomGrid<FenceObject> fencesH;
    private static CustomGrid<FenceObject> fencesV;
    public bool canBeDamagedByNearbyChain;
    public bool canBeDamagedByBombs;
    public int gridX;
    public int gridY;
    public bool horizontal;
    public bool stopMatches;
    public int fenceHealth;
    public int fenceHealthMax;
    public GameObject fenceObject;

    public FenceObject(int newX, int newY, FenceTypeData fenceData, bool newHorizontal, BlockManager newBM)
	{
        gridX = newX;
        gridY = newY;
        blockManager = newBM;
        this.fenceData = fenceData;
        horizontal = newHorizontal;
        // Each setting takes the H or V variant by orientation; health and max health start equal.
        stopMatches = horizontal ? fenceData.stopMatchesH : fenceData.stopMatchesV;
        fenceHealth = horizontal ? fenceData.fenceHealthH : fenceData.fenceHealthV;
        fenceHealthMax = horizontal ? fenceData.fenceHealthH : fenceData.fenceHealthV;
        canBeDamagedByNearbyChain = horizontal ? fenceData.canBeDamagedByNearbyChainH : fenceData.canBeDamagedByNearbyChainV;
        canBeDamagedByBombs = horizontal ? fenceData.canBeDamagedByBombsH : fenceData.canBeDamagedByBombsV;

        // create the fence game object
        fenceObject = GameObject.Instantiate(fenceData.fenceObject.gameObject);
        float offsetX = fenceObject.GetComponent<BoxCollider>().center.x;
        float offsetY = fenceObject.GetComponent<BoxCollider>().center.y;
        fenceObject.name += " (fence " + gridX + "/" + gridY + ")";
        fenceObject.transform.parent = newBM.transform;
        // Offsets by the collider centre, added on y because grid y is negated; e.g. cell (2,1)
        // with centre (0.5,0) gives x 1.5, y -1. z is the board's world z plus 7.3.
        fenceObject.transform.localPosition = new Vector3(gridX - offsetX, -gridY + offsetY, blockManager.transform.position.z + 7.3f);
        // Vertical fences are the same object turned 90 degrees about z.
        fenceObject.transform.rotation = horizontal ? Quaternion.identity : Quaternion.Euler(0.0f, 0.0f, 90.0f);

        RefreshVisualization();
    }

    protected void RefreshVisualization()
    {
        var animations = horizontal ? fenceData.animationNamesH : fenceData.animationNamesV;
        var animation = fenceObject.GetComponent<Animation>();
        // The index is damage taken, so full health plays animations[0]; with max 3 and health 1
        // it plays animations[2].
        int health = fenceHealthMax - fenceHealth;
        animation.Play(animations[health]);
        // A first child, if any, plays the same animation name.
        if (fenceObject.transform.childCount > 0)
            fenceObject.transform.GetChild(0).gameObject.GetComponent<Animation>().Play(animations[health]);
    }

    public static void LoadFences(LevelData.FenceLayoutData layout, BlockManager bm)
    {
        // Both grids take the layout size, so every gridPos must lie inside it.
        fencesH = new CustomGrid<FenceObject>(layout.sizeX, layout.sizeY);
        fencesV = new CustomGrid<FenceObject>(layout.sizeX, layout.sizeY);

        foreach (var value in layout.fencesH)
        {
            // Type 0 or less means no fence; type n uses fenceDataTypes[n-1], e.g. type 2 uses
            // index 1.
            if (value.type <= 0) continue;
            FenceTypeData fenceData = bm.fenceDataTypes[value.type - 1];
            fencesH.data[value.gridPos.x, value.gridPos.y] = new FenceObject(value.gridPos.x, value.gridPos.y, fenceData, true, bm);
        }

        foreach (var value in layout.fencesV)
        {
            if (value.type <= 0) continue;
            FenceTypeData fenceData = bm.fenceDataTypes[value.type - 1];
            fencesV.data[value.gridPos.x, value.gridPos.y] = new FenceObject(value.gridPos.x,  value.gridPos.y, fenceData, false, bm);
        }
    }

    public static void DamageFences(int gridX, int gridY, int damageAmount, bool nearbyChainDamage, bool bombDamage)
    {
        var fenceObjectH = fencesH.data[gridX, gridY];
        var fenceObjectV = fencesV.data[gridX, gridY];

        // Damage applies only when its kind is allowed: bomb damage needs canBeDamagedByBombs and
        // nearby-chain damage needs canBeDamagedByNearbyChain. Health 2 hit for 1 drops to 1 and
        // survives.
        if (fenceObjectH != null && ((bombDamage && fenceObjectH.canBeDamagedByBombs) || (nearbyChainDamage && fenceObjectH.canBeDamagedByNearbyChain)))
        {
            fenceObjectH.fenceHealth -= damageAmount;
            fenceObjectH.RefreshVisualization();
            if (fenceObjectH.fenceHealth <= 0)
            {
                DestroyFence(fenceObjectH);
            }
        }

        if (fenceObjectV != null && ((bombDamage && fenceObjectV.canBeDamagedByBombs) || (nearbyChainDamage && fenceObjectV.canBeDamagedByNearbyChain)))
        {
            fenceObjectV.fenceHealth -= damageAmount;
            fenceObjectV.RefreshVisualization();
            if (fenceObjectV.fenceHealth <= 0)
            {
                DestroyFence(fenceObjectV);
            }
        }
    }

    public static void DestroyFence(FenceObject fence)
    {
        // The fence's own orientation and coordinates pick the slot to clear before its scene
        // object is destroyed.
        if (fence.horizontal)
        {
            fencesH.data[fence.gridX, fence.gridY] = null;
        }
        else
        {
            fencesV.data[fence.gridX, fence.gridY] = null;
        }

        GameObject.Destroy(fence.fenceObject);
        fence.fenceObject = null;
    }

    /// <summary>
    /// Runs from BlockManager.OnDisable; the static grids are null if LoadFences never ran.
    /// </summary>
    public static void DestroyFences()
    {
        foreach (var fence in fencesH.data)
        {
            if (fence != null)
                DestroyFence(fence);
        }

        foreach (var fence in fencesV.data)
        {
            if (fence != null)
                DestroyFence(fence);
        }
    }
}
