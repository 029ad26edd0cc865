using UnityEngine;

public class LevelData : ScriptableObject
{
    [System.Serializable]
    public class FenceLayoutData
    {
        [System.Serializable]
        public struct GridPosition
        {
            public int x;
            public int y;
        }

        [System.Serializable]
        public class Fence
        {
            // 1-based index into BlockManager.fenceDataTypes, 0 = no fence
            public int type;
            public GridPosition gridPos;
        }

        public int sizeX;
        public int sizeY;
        public Fence[] fencesH;
        public Fence[] fencesV;
    }

    // The block group of each cell, as LevelDataPalette paints it
    public CustomGrid<BlockGroup> blockLayout;
    public FenceLayoutData fenceLayout;
    public EnemyCreatureType[] enemyCreatures;
}
