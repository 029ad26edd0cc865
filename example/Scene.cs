// The engine's part: builds the scene objects and assets that the game's Unity scenes and prefabs would
// hold, wires them as the scenes do and runs their Start. Shared by the example and the tests.
using System.Linq;
using UnityEngine;

public static class Scene
{
    /// <summary>
    /// Creates a named game object, puts it under parent unless parent is null (then it stays at
    /// the scene root), and returns a new component of type T added to it.
    /// </summary>
    public static T Add<T>(GameObject parent, string name) where T : Component
    {
        var child = new GameObject(name);
        if (parent != null)
            child.transform.parent = parent.transform;
        return child.AddComponent<T>();
    }

    /// <summary>
    /// Makes an in-memory instance of an asset type and names it, since the printouts and derived
    /// names such as animation names read that name.
    /// </summary>
    static T Asset<T>(string name) where T : ScriptableObject
    {
        var asset = ScriptableObject.CreateInstance<T>();
        asset.name = name;
        return asset;
    }

    // The fiend inventory's progress bar prefab
    public static FiendInventoryProgressBar ProgressBar(GameObject parent)
    {
        // The bar starts 40 wide with a maxWidth of 200. It carries the TweenWidth that Program
        // reads after changing fillAmount.
        var bar = Add<FiendInventoryProgressBar>(parent, "progress_bar");
        bar.gameObject.AddComponent<TweenWidth>();
        // No UISprite is added here, so this expects one of the two components added above to be
        // or bring a UISprite.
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
        /// <summary>
        /// Slime and net have health 1, cage has 3 and spore has 0, as set in BuildBoard.
        /// </summary>
        public BlockAttachmentSlimeType slime;
        public BlockAttachmentTrappedBlockType trap;
        public BlockAttachmentTrappedBlockType strongTrap;
        public BlockAttachmentReplaceBlockType replace;
        /// <summary>
        /// Leaves fill the board, and slimed stones, the only group with an attachment, fill cell
        /// (0,0).
        /// </summary>
        public BlockGroup leaves;
        public BlockGroup slimedStones;
        public EnemyCreatureType slug;
    }

    /// <summary>
    /// Builds an attachment type with its health, one animation name per health and a prototype
    /// object. Names run from name_0 to name_79, for example cage_0 to cage_79.
    /// </summary>
    static T AttachmentType<T>(string name, int health) where T : BlockAttachmentType
    {
        var type = Asset<T>(name);
        type.health = health;
        type.perHealthAnimationNames = Enumerable.Range(0, 80).Select(h => name + "_" + h).ToArray();
        type.prototype = new GameObject(name);
        type.prototype.AddComponent<Animation>();
        // The prototype gets the attachment component matching T. Slime and trap types get their
        // own components, and any other T, here the replace type, gets
        // BlockAttachmentReplaceBlock.
        if (typeof(T) == typeof(BlockAttachmentSlimeType))
            type.prototype.AddComponent<BlockAttachmentSlime>();
        else if (typeof(T) == typeof(BlockAttachmentTrappedBlockType))
            type.prototype.AddComponent<BlockAttachmentTrappedBlock>();
        else
            type.prototype.AddComponent<BlockAttachmentReplaceBlock>();
        return type;
    }

    /// <summary>
    /// Each group holds exactly one block type, named like the group. That type has its own Block
    /// prototype and the attachments every block of the group starts with.
    /// </summary>
    static BlockGroup Group(string name, params BlockAttachmentType[] attachments)
    {
        var blockType = Asset<BlockType>(name);
        blockType.blockPrototype = new GameObject(name).AddComponent<Block>();
        blockType.blockAttachments = attachments;
        var group = Asset<BlockGroup>(name);
        group.blockTypes = new[] { blockType };
        return group;
    }

    /// <summary>
    /// Fence is a class, so the struct field gridPos can be set in place through it.
    /// </summary>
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
        // The fence object is a Sprite2D with a collider centred at (0.5, 0.5, 0), its own
        // Animation, and a hedge_shadow child with another Animation.
        fenceType.fenceObject = new GameObject("hedge").AddComponent<Sprite2D>();
        fenceType.fenceObject.gameObject.AddComponent<BoxCollider>().center = new Vector3(0.5f, 0.5f, 0);
        fenceType.fenceObject.gameObject.AddComponent<Animation>();
        Add<Animation>(fenceType.fenceObject.gameObject, "hedge_shadow");
        fenceType.animationNamesH = new[] { "hedge_full", "hedge_cracked", "hedge_broken" };
        // Horizontal and vertical fences share one array of three animation names: full, cracked
        // and broken.
        fenceType.animationNamesV = fenceType.animationNamesH;
        fenceType.fenceHealthH = 2;
        fenceType.canBeDamagedByNearbyChainH = true;
        fenceType.fenceHealthV = 1;
        fenceType.canBeDamagedByBombsV = true;
        return fenceType;
    }

    /// <summary>
    /// Builds an enemy type with a single level of health 10. Its counter attack comes every
    /// turnsCount moves, at most attackLimit times, and creates 2 of the given attachment.
    /// </summary>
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
        // Attachment types, groups and the slug are built anew on each call, so one board never
        // shares these assets with an earlier one.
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
        // Only x = 0 and y = 0 give x + y == 0, so (0,0) is the single stone.
        for (int x = 0; x < 6; x++)
            for (int y = 0; y < 6; y++)
                level.blockLayout.data[x, y] = x + y == 0 ? board.slimedStones : board.leaves;
        level.fenceLayout = new LevelData.FenceLayoutData { sizeX = 6, sizeY = 6 };
        // The second horizontal entry has type 0, so only (2,3) gets a horizontal fence. Type 1
        // picks the single hedge type set on the block manager below.
        level.fenceLayout.fencesH = new[] { Fence(1, 2, 3), Fence(0, 1, 1) };
        level.fenceLayout.fencesV = new[] { Fence(1, 4, 1) };
        // Without the slug, the level gets an empty enemy array rather than null.
        level.enemyCreatures = withSlug ? new[] { board.slug } : new EnemyCreatureType[0];
        // Data.currentLevel is static. Each call replaces it, and it is set before the Start calls
        // at the end.
        Data.currentLevel = level;
        Data.currentLevelNumber = 0;

        var gameplayScene = Add<GameplaySceneManager>(null, "gameplay_scene");
        // The Level component sits on the scene object and points back at the scene manager.
        gameplayScene.gameObject.AddComponent<Level>().gameplaySceneManager = gameplayScene;
        gameplayScene.gameplaySceneNGUIManager = new GameObject("ngui_root");

        board.hud = Add<HUD>(gameplayScene.gameplaySceneNGUIManager, "hud");
        board.hud.tutorialFinger = Add<TweenPosition>(board.hud.gameObject, "tutorial_finger");
        // The tutorial finger starts hidden, and Program reads activeSelf after
        // InitiateTutorialFinger.
        board.hud.tutorialFinger.gameObject.SetActive(false);

        board.blockManager = Add<BlockManager>(gameplayScene.gameObject, "blocks");
        board.blockManager.transform.localPosition = new Vector3(-3, 3, 10);
        board.blockManager.blockGroups = new[] { board.leaves, board.slimedStones };
        board.blockManager.fenceDataTypes = new[] { FenceType() };
        board.blockManager.spriteAnimationBlockIdle = "block_idle";
        board.blockManager.spriteAnimationBlockFaded = "block_faded";
        // The dim layer prefab is a TweenColor object that also carries the UITweenController
        // Program later looks for under the NGUI root.
        board.blockManager.dimLayerPrefab = new GameObject("dim_layer").AddComponent<TweenColor>();
        board.blockManager.dimLayerPrefab.gameObject.AddComponent<UITweenController>();
        gameplayScene.blockManager = board.blockManager;

        board.creatureManager = Add<CreatureManager>(gameplayScene.gameObject, "creatures");
        // Two enemy slots are made for a level that lists at most one slug.
        board.creatureManager.enemyCreatureSlots = new[] { new GameObject("slot_0").transform, new GameObject("slot_1").transform };
        gameplayScene.creatureManager = board.creatureManager;

        // Start is sent by hand, blocks first and creatures second, and only after the level data,
        // references, HUD and slots are set.
        board.blockManager.gameObject.SendMessage("Start");
        board.creatureManager.gameObject.SendMessage("Start");
        return board;
    }

    // ---- Fiends: two forms of the leafbug, the player, the level-up pop-up and the fiend menu ----

    public class Fiends
    {
        public PlayerCreatureType sprout;
        public PlayerCreatureType oak;
        public FiendInventoryLevelUpPopup popup;
        public FiendInventoryMenu menu;
        public PurchaseRequestDialog purchaseDialog;
        public Inventory inventory;
    }

    /// <summary>
    /// The icon is the lower-cased name with spaces turned into underscores, so Vine Whip gives
    /// skill_vine_whip.
    /// </summary>
    static Action Skill(string name, ElementType element)
    {
        return new Action { name = name, icon = "skill_" + name.ToLower().Replace(' ', '_'), element = element };
    }

    // A form of the leafbug from minBugLevel on; levelling up from level L costs 2 + L of resource 0 and 1 of resource 1
    static PlayerCreatureType Form(string name, int minBugLevel, int statsTotal, ElementType element, params PlayerCreatureType.SpecialAttack[] specialAttacks)
    {
        var form = Asset<PlayerCreatureType>(name);
        // Both forms share bugClass leafbug. Sprout starts at minBugLevel 0 and Oak at 5.
        form.bugClass = "leafbug";
        form.minBugLevel = minBugLevel;
        form.statsTotal = statsTotal;
        form.element = element;
        form.damageType = "melee";
        form.damageMultiplier = 1;
        form.actions = new[] { new Action { name = "Bite", behavior = Action.BEHAVIOR_ATTACK, type = "common", damage = new Formula { baseValue = 10, levelMultiplier = 1.5f } } };
        form.specialAttacks = specialAttacks;
        // Ten cost entries cover levels 0 to 9, so level 9 asks 11 of resource 0, and level 10,
        // the max level, has no entry.
        form.levelUpCosts = Enumerable.Range(0, 10).Select(level => new PlayerCreatureType.LevelUpCost
        {
            costs = new[]
            {
                new PlayerCreatureType.ResourceCost { resourceType = 0, amount = 2 + level },
                new PlayerCreatureType.ResourceCost { resourceType = 1, amount = 1 }
            }
        }).ToArray();
        // There is one visualization, whose texture is named after the form, for example
        // Oak_portrait, which Program prints after evolving.
        form.visualization = new[] { new CreatureType.Visualization { texture = new Texture2D { name = name + "_portrait" } } };
        return form;
    }

    static FiendInventoryLevelUpPopup Popup(GameObject parent)
    {
        // Every widget the pop-up refers to is created here as a child of the pop-up's own object.
        var popup = Add<FiendInventoryLevelUpPopup>(parent, "fiend_level_up_popup");
        var go = popup.gameObject;
        popup.visibleObject = Add<UIWidget>(go, "visible").gameObject;
        popup.fiendNameLabel = Add<UILabel>(go, "name");
        popup.fiendLevelLabel = Add<UILabel>(go, "level");
        popup.fiendAttackPowerContainer = Add<UIWidget>(go, "attack");
        popup.fiendAttackPowerTitle = Add<UILabel>(popup.fiendAttackPowerContainer.gameObject, "attack_title");
        popup.fiendAttackPowerNumber = Add<UILabel>(popup.fiendAttackPowerContainer.gameObject, "attack_number");
        popup.fiendSpecialAttackContainer = Add<UIWidget>(go, "special_attack");
        popup.fiendSpecialAttackIcon = Add<UISprite>(popup.fiendSpecialAttackContainer.gameObject, "special_attack_icon");
        popup.fiendSpecialAttackName = Add<UILabel>(popup.fiendSpecialAttackContainer.gameObject, "special_attack_name");
        popup.resourceContainer = Add<UIWidget>(go, "resources");
        // There are two resource rows, one per fusion resource type, each with its own icon and
        // cost label. Only the second row's resource is given type 1 below.
        popup.resourceInfos = Enumerable.Range(0, 2).Select(type => new FiendInventoryLevelUpPopup.ResourceInfo
        {
            resourceType = Asset<LootFusionResource>("resource_" + type),
            resourceTypeSprite = Add<UISprite>(popup.resourceContainer.gameObject, "resource_icon_" + type),
            resourceCostLabel = Add<UILabel>(popup.resourceContainer.gameObject, "resource_cost_" + type)
        }).ToArray();
        popup.resourceInfos[1].resourceType.resourceType = 1;
        popup.evolveButton = Add<UIButton>(go, "grow_button");
        popup.evolveLabel = Add<UILabel>(popup.evolveButton.gameObject, "grow_label");
        popup.growText = "Grow";
        popup.evolveText = "Evolve";
        // Slots at levels 0, 5 and 10 line up with Sprout's minBugLevel, Oak's minBugLevel and the
        // max level set in BuildFiends.
        popup.fiendProgressSlots = new[] { 0, 5, 10 }.Select(level => new FiendInventoryLevelUpPopup.FiendProgressSlot
        {
            fiendLevel = level,
            levelBox = Add<UISprite>(go, "slot_box_" + level),
            overlay = Add<UISprite>(go, "slot_overlay_" + level),
            levelNumber = Add<UILabel>(go, "slot_level_" + level),
            fiendImage = Add<UITexture>(go, "slot_image_" + level),
            checkMark = Add<UISprite>(go, "slot_check_" + level)
        }).ToArray();
        popup.fiendProgressBarBase = Add<UISprite>(go, "progress_bar_base");
        // The fill is built by ProgressBar like the standalone bar, but parented into the pop-up.
        popup.fiendProgressBarFill = ProgressBar(go);
        popup.fiendProgressBarSprite = Add<UISprite>(go, "progress_bar_sprite");
        popup.fiendProgressBarArrowlessSpriteName = "progress_bar_arrowless";
        popup.fiendDestination = Add<UITexture>(go, "fiend_destination");
        popup.fiendDestination.gameObject.AddComponent<Animation>();
        popup.background = Add<UISprite>(go, "background");
        popup.levelUpInfoLabel = Add<UILabel>(go, "level_up_info");
        // The particle systems and the comet trail each get a Renderer, and the header and body
        // fades sit under one alpha_fade_animations object.
        popup.levelUpParticles = Add<ParticleSystem>(go, "starbits_far");
        popup.levelUpParticles.gameObject.AddComponent<Renderer>();
        Add<ParticleSystem>(popup.levelUpParticles.gameObject, "particle_flourish").gameObject.AddComponent<Renderer>();
        Add<Renderer>(go, "comet_trail");
        var fades = new GameObject("alpha_fade_animations");
        fades.transform.parent = go.transform;
        Add<TweenAlpha>(fades, "fade_header");
        Add<TweenAlpha>(fades, "fade_body");
        // The smoke prefab's renderer holds one material. The render queue index is 3100 and the
        // fade tweens last 0.5 s.
        popup.evolveSmokeEffectPrefab = new GameObject("smoke");
        popup.evolveSmokeEffectPrefab.AddComponent<Renderer>().materials = new[] { new Material() };
        popup.evolveSmokeEffectRenderQueueIndex = 3100;
        popup.evolveFadeTweenDurations = 0.5f;
        return popup;
    }

    static FiendInventoryMenu Menu(GameObject parent)
    {
        // The menu is a container sprite, a name label, and level-up and information buttons.
        var menu = Add<FiendInventoryMenu>(parent, "fiend_menu");
        menu.containerSprite = Add<UISprite>(menu.gameObject, "container");
        menu.nameLabel = Add<UILabel>(menu.gameObject, "name");
        menu.levelUpButton = Add<UIButton>(menu.gameObject, "level_up_button");
        menu.informationButton = Add<UIButton>(menu.gameObject, "information_button");
        return menu;
    }

    // The fiend screen: max level 10, gems priced 2 a resource, a player with the gems and resources given
    public static Fiends BuildFiends(int gems, int resource0, int resource1)
    {
        var fiends = new Fiends();
        // ElementType.EARTH is static, so each call replaces it with this new earth asset, which
        // both forms and all three skills use.
        var earth = Asset<ElementType>("earth");
        earth.colors = new[] { new Color(0.4f, 0.8f, 0.2f) };
        earth.portrait = new Texture2D { name = "earth_portrait" };
        ElementType.EARTH = earth;

        fiends.sprout = Form("Sprout", 0, 150, earth,
            new PlayerCreatureType.SpecialAttack { minBugLevel = 0, action = Skill("Vine Whip", earth) },
            new PlayerCreatureType.SpecialAttack { minBugLevel = 3, action = Skill("Thorn Burst", earth) });
        fiends.oak = Form("Oak", 5, 320, earth,
            new PlayerCreatureType.SpecialAttack { minBugLevel = 5, action = Skill("Root Slam", earth) });

        var ui = new GameObject("fiend_screen");
        Add<SharedCreatureData>(ui, "shared_creature_data").playerCreatureMaxLevel = 10;
        var economy = Add<EconomyData>(ui, "economy_data");
        // Each of the two resource types gets one gem-cost bracket, from cost 0 at level 0 to cost
        // 20 at level 10.
        economy.gemCostForFusionResources = Enumerable.Range(0, 2).Select(type => new EconomyData.IncrementalCostPerLevel
        {
            costBrackets = new[] { new EconomyData.IncrementalCostPerLevel.CostModel { firstLevel = 0, lastLevel = 10, firstCost = 0, lastCost = 20 } }
        }).ToArray();
        Add<UIFusionInterfaceController>(ui, "fusion_interface");
        fiends.purchaseDialog = Add<PurchaseRequestDialog>(ui, "purchase_request_dialog");
        fiends.purchaseDialog.priceLabel = Add<UILabel>(fiends.purchaseDialog.gameObject, "price");
        // The purchase dialog starts inactive, so Program reads it being active as an offer made
        // by the last click.
        fiends.purchaseDialog.gameObject.SetActive(false);
        fiends.popup = Popup(ui);
        fiends.menu = Menu(ui);

        // A new User replaces the static current player on every call, so gems and resources from
        // an earlier scenario are not kept. The inventory is filled only after the replacement.
        User.CurrentPlayer = new User();
        fiends.inventory = User.CurrentPlayer.inventory;
        fiends.inventory.gems = gems;
        fiends.inventory.fusionResources = new[] { resource0, resource1 };
        return fiends;
    }

    public static Inventory.InventoryBug Bug(int level)
    {
        // bugClass leafbug matches the forms built in BuildFiends.
        return new Inventory.InventoryBug { bugClass = "leafbug", level = level };
    }
}
