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

    // ---- The board: a 6x6 level with two block groups, attachments, fences and an enemy ----

    public class Board
    {
        public BlockManager blockManager;
        public CreatureManager creatureManager;
        public HUD hud;
        public BlockAttachmentSlimeType slime;
        public BlockAttachmentTrappedBlockType trap;
        public BlockAttachmentTrappedBlockType strongTrap;
        public BlockAttachmentReplaceBlockType replace;
        public BlockGroup leaves;
        public BlockGroup slimedStones;
        public EnemyCreatureType slug;
    }

    static T AttachmentType<T>(string name, int health) where T : BlockAttachmentType
    {
        var type = Asset<T>(name);
        type.health = health;
        type.perHealthAnimationNames = Enumerable.Range(0, 80).Select(h => name + "_" + h).ToArray();
        type.prototype = new GameObject(name);
        type.prototype.AddComponent<Animation>();
        if (typeof(T) == typeof(BlockAttachmentSlimeType))
            type.prototype.AddComponent<BlockAttachmentSlime>();
        else if (typeof(T) == typeof(BlockAttachmentTrappedBlockType))
            type.prototype.AddComponent<BlockAttachmentTrappedBlock>();
        else
            type.prototype.AddComponent<BlockAttachmentReplaceBlock>();
        return type;
    }

    static BlockGroup Group(string name, params BlockAttachmentType[] attachments)
    {
        var blockType = Asset<BlockType>(name);
        blockType.blockPrototype = new GameObject(name).AddComponent<Block>();
        blockType.blockAttachments = attachments;
        var group = Asset<BlockGroup>(name);
        group.blockTypes = new[] { blockType };
        return group;
    }

    static LevelData.FenceLayoutData.Fence Fence(int type, int x, int y)
    {
        var fence = new LevelData.FenceLayoutData.Fence { type = type };
        fence.gridPos.x = x;
        fence.gridPos.y = y;
        return fence;
    }

    // The fence type: horizontal fences take 2 hits from nearby chains, vertical ones 1 hit from bombs
    static FenceTypeData FenceType()
    {
        var fenceType = Asset<FenceTypeData>("hedge");
        fenceType.fenceObject = new GameObject("hedge").AddComponent<Sprite2D>();
        fenceType.fenceObject.gameObject.AddComponent<BoxCollider>().center = new Vector3(0.5f, 0.5f, 0);
        fenceType.fenceObject.gameObject.AddComponent<Animation>();
        Add<Animation>(fenceType.fenceObject.gameObject, "hedge_shadow");
        fenceType.animationNamesH = new[] { "hedge_full", "hedge_cracked", "hedge_broken" };
        fenceType.animationNamesV = fenceType.animationNamesH;
        fenceType.fenceHealthH = 2;
        fenceType.canBeDamagedByNearbyChainH = true;
        fenceType.fenceHealthV = 1;
        fenceType.canBeDamagedByBombsV = true;
        return fenceType;
    }

    public static EnemyCreatureType Slug(BlockAttachmentType attachment, int turnsCount, int attackLimit)
    {
        var slug = Asset<EnemyCreatureType>("slug");
        slug.enemyCreaturePrototype = new GameObject("slug").AddComponent<EnemyCreature>();
        var attack = new EnemyCreatureType.CounterAttack { turnsCount = turnsCount, attackLimit = attackLimit };
        attack.specialAttackInfo = new CreatureType.SpecialAttackInfo { numberToCreate = 2, attachmentToCreate = attachment };
        slug.levelInfo = new[] { new EnemyCreatureType.LevelInfo { health = 10, attack = attack } };
        return slug;
    }

    // The gameplay scene on a level whose blocks are leaves, but a slimed stone at (0,0).
    // The slug puts slime on 2 blocks every 2 moves, at most twice.
    public static Board BuildBoard(bool withSlug = true)
    {
        var board = new Board();
        board.slime = AttachmentType<BlockAttachmentSlimeType>("slime", 1);
        board.trap = AttachmentType<BlockAttachmentTrappedBlockType>("net", 1);
        board.strongTrap = AttachmentType<BlockAttachmentTrappedBlockType>("cage", 3);
        board.replace = AttachmentType<BlockAttachmentReplaceBlockType>("spore", 0);
        board.leaves = Group("leaf");
        board.slimedStones = Group("stone", board.slime);
        board.slug = Slug(board.slime, 2, 2);

        var level = Asset<LevelData>("meadow");
        level.blockLayout = new CustomGrid<BlockGroup>(6, 6);
        for (int x = 0; x < 6; x++)
            for (int y = 0; y < 6; y++)
                level.blockLayout.data[x, y] = x + y == 0 ? board.slimedStones : board.leaves;
        level.fenceLayout = new LevelData.FenceLayoutData { sizeX = 6, sizeY = 6 };
        level.fenceLayout.fencesH = new[] { Fence(1, 2, 3), Fence(0, 1, 1) };
        level.fenceLayout.fencesV = new[] { Fence(1, 4, 1) };
        level.enemyCreatures = withSlug ? new[] { board.slug } : new EnemyCreatureType[0];
        Data.currentLevel = level;
        Data.currentLevelNumber = 0;

        var gameplayScene = Add<GameplaySceneManager>(null, "gameplay_scene");
        gameplayScene.gameObject.AddComponent<Level>().gameplaySceneManager = gameplayScene;
        gameplayScene.gameplaySceneNGUIManager = new GameObject("ngui_root");

        board.hud = Add<HUD>(gameplayScene.gameplaySceneNGUIManager, "hud");
        board.hud.tutorialFinger = Add<TweenPosition>(board.hud.gameObject, "tutorial_finger");
        board.hud.tutorialFinger.gameObject.SetActive(false);

        board.blockManager = Add<BlockManager>(gameplayScene.gameObject, "blocks");
        board.blockManager.transform.localPosition = new Vector3(-3, 3, 10);
        board.blockManager.blockGroups = new[] { board.leaves, board.slimedStones };
        board.blockManager.fenceDataTypes = new[] { FenceType() };
        board.blockManager.spriteAnimationBlockIdle = "block_idle";
        board.blockManager.spriteAnimationBlockFaded = "block_faded";
        board.blockManager.dimLayerPrefab = new GameObject("dim_layer").AddComponent<TweenColor>();
        board.blockManager.dimLayerPrefab.gameObject.AddComponent<UITweenController>();
        gameplayScene.blockManager = board.blockManager;

        board.creatureManager = Add<CreatureManager>(gameplayScene.gameObject, "creatures");
        board.creatureManager.enemyCreatureSlots = new[] { new GameObject("slot_0").transform, new GameObject("slot_1").transform };
        gameplayScene.creatureManager = board.creatureManager;

        board.blockManager.gameObject.SendMessage("Start");
        board.creatureManager.gameObject.SendMessage("Start");
        return board;
    }
}
