/*
 * In-game HUD that sits on a UIPanel, which RequireComponent makes Unity keep beside it, and is
 * reached through a static Instance set in Awake. It gathers the turn counter with three
 * background sprites and four running totals: gems, keys, and resources A and B. It also holds the
 * slug health bar with its resistance icons, per-fiend charge meters, chain and combo text,
 * objective sprites and a tutorial finger. Rewards flying to the HUD are described by
 * PendingReward entries, each pairing a type, an amount and its flying sprite.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

///
/// This is the in-game user interface
///
[RequireComponent(typeof(UIPanel))]
public class HUD : MonoBehaviour 
{
    public Camera hudCamera;

	public UISprite spriteTurnsBackgrounds1;
	public UISprite spriteTurnsBackgrounds2;
	public UISprite spriteTurnsBackgrounds3;
	public UILabel labelTurns;

	private int turnsLeft;

	public TweenPosition remainingMovesRewardFloater;
	public TweenAlpha remainingMovesRewardLabel;
	public int warningLimit1;
	public int warningLimit2;

    public UILabel levelWinLabel;
    public UILabel chainBragLabel;
    public UILabel comboLabel;

    public UISprite[] objectiveSprites;
    public UISprite objectiveBarBackground;

	public GameObject objectiveTweenContainer;

	public float delayPerObjectiveTween;

    public IngameObjectiveBriefing objectiveBriefing;
    
	public UIButton buttonPause;
	
	public TweenPosition tutorialFinger;

	private int tutorialIndex;

	public UISprite gemsView;
	public UILabel gemsTotalLabel;
	public UISprite flyingObjectTargetGem;
	/// <summary>
	/// The amount shown is kept apart from the amount to reach, each with its own timer, so the
	/// label value and the target can differ. Keys and both resources repeat this set of three
	/// fields.
	/// </summary>
	private int gemAmountOnDisplay;
	private int gemAmountTarget;
	private float gemDisplayTimer;

	public UISprite keysView;
	public UILabel keysTotalLabel;
	public UISprite flyingObjectTargetKeys;
	private int keysAmountOnDisplay;
	private int keysAmountTarget;
	private float keysDisplayTimer;

	public UISprite resViewA;
	public UILabel resTotalLabelA;
	public UISprite flyingObjectTargetResA;
	private int resAmountOnDisplayA;
	private int resAmountTargetA;
	private float resDisplayTimerA;

	public UISprite resViewB;
	public UILabel resTotalLabelB;
	public UISprite flyingObjectTargetResB;
	private int resAmountOnDisplayB;
	private int resAmountTargetB;
	private float resDisplayTimerB;

	private EnemyCreature slugHealthBarCreature;
    public UIWidget slugHealthBarContainer;
    public UISprite slugHealthBarBase;
    public HealthBar slugHealthBarFill;
    public HealthBar slugHealthBarFill2;
	public UILabel slugHealthBarLabel;

    public UIWidget hitPowerLabelContainer;
	public int slugHealthBarMinWidth;
	public int slugHealthBarMaxWidth;
	public float slugHealthBarMinValue;
	public float slugHealthBarMaxValue;
	private UILabel hitPowerLabel;

	public UISprite selectionResistanceIcon;
	public UISprite slugResistanceIconBase;
	public UISprite slugResistanceIconGlow;
	public TweenScale slugResistanceIconContainer;


    public FiendChargeMeter[] fiendChargeMeter;
    public UISprite fiendChargeMeterToggleButtonBg;
    public UIButton fiendChargeMeterToggleButton;
    
    private bool fiendChargeMeterSetupDone;

    /// <summary>
    /// Serializable, so each element of fiendChargeMeter can have its widgets, labels and button
    /// assigned in the inspector.
    /// </summary>
    [System.Serializable]
    public class FiendChargeMeter
    {
        public UIWidget container;

        public UISprite baseSprite;
        public UISprite fillSprite;
        public UISprite fillSprite2;

        public UIWidget infoContainer;
        public UISprite background;
        public UISprite backgroundName;
        public UISprite backgroundLevel;
        public UISprite backgroundLevelOverlay;
        public UISprite backgroundPower;

        public UIButton button;

        public UILabel labelDebug;
        public UILabel labelName;
        public UILabel labelLevel;
        public UILabel labelPower;

        private PlayerCreature _fiend;

        /// <summary>
        /// Write-only, so the assigned creature cannot be read back through this property.
        /// </summary>
        public PlayerCreature fiend
        {
            set
            {
            }
        }
        
	}


	public UISprite[] flyingRewardObjects;
	
	private float resourceTotalAmountDisplayDuration;
	public float newRewardFlyTime;

    /// <summary>
    /// One kind per HUD total: gems, resource A, resource B and keys, each matching a shown amount,
    /// target and timer set above.
    /// </summary>
    public enum PendingRewardTypes
    {
        Gem,
        ResA,
        ResB,
		Key
    }

    /// <summary>
    /// Has no Serializable attribute, so Unity does not show it in the inspector and instances are
    /// made in code.
    /// </summary>
    public class PendingReward
    {
        public PendingRewardTypes type;
        public int amount;
        public UISprite flyingReward;

        public PendingReward() { }
    }

	/// <summary>
	/// Has no initializer, so it is null until something assigns it.
	/// </summary>
	private List<PendingReward> pendingRewards;

    /// <summary>
    /// Write-only, so callers can flag that objectives need an update but cannot query the flag
    /// here.
    /// </summary>
    public bool isObjectiveNeedUpdate
    {
        set
        {
        }
    }
    
    /// <summary>
    /// Stays null until an Awake runs. A HUD that wakes later overwrites it, so Instance names the
    /// last HUD to wake.
    /// </summary>
    private static HUD instance;

    public static HUD Instance
    {
        get { return instance; }
    }
    private float NGUIscale;
    private BlockManager.ChainData previousChainData;

    private bool _isObjectiveNeedUpdate;
    private bool _showFiendInfos;

    public bool showFiendInfos
    {
        set
        {
        }
    }
    
	void Awake()
	{
		instance = this;
	}

	void Start()
	{
	}
	
	void OnDisable()
	{
	}
	
	void LateUpdate()
	{
	}

	public void OpenPause(GameObject go)
	{
	}

	public void ContinueGameAfterPause()
	{
	}

    public void ShowLevelWinOverlay()
    {
    }

	public void ShowChainBragText(string newText, BlockManager.ChainData chainData)
	{
	}

    public void ShowComboText(BlockManager.ChainData chainData)
    {
    }
    
	public void ChainBragTextOver()
	{
	}

    public void SetFiendInfoDisplayVisible(bool visible)
    {
    }

    private void ToggleFiendInfoDisplay(GameObject go)
    {
    }

    public void FlyRewardsToHud(int amount, Vector3 pos, PendingRewardTypes type)
    {
    }

	void FlyingRewardReachedEnd()
	{
	}

	public void FlyRemainingMovesReward(Vector3 target, float duration, float delay)
	{
	}

	public void HideRemainingMovesReward()
	{
	}
	
	public void ShowRemainingMovesRewardHeader()
	{
	}

	void ObjectiveBarBlinkEnd0()
	{
	}
	void ObjectiveBarBlinkEnd1()
	{
	}
	void ObjectiveBarBlinkEnd2()
	{
	}

	/// <summary>
	/// Resets the step index, shows the finger and puts it on the first point. Only element zero is
	/// read and the list is not kept. An empty list throws ArgumentOutOfRangeException and a null
	/// list throws NullReferenceException, and either happens after the finger is already active.
	/// </summary>
	public void ShowTutorial(List<Vector3> newVectorList)
	{
		tutorialIndex = 0;
		tutorialFinger.gameObject.SetActive(true);
		tutorialFinger.transform.position = newVectorList[tutorialIndex];
	}

	private void MoveTutorialFingertoNextSlot()
	{
	}
	
	public void PauseTutorialFinger()
	{
	}
	public void ContinueTutorialFinger()
	{
	}
	
	public void InitiateFTUEAction()
	{
	}
	
	public void DestroyTutorialFinger()
	{
	}

    public void RemoveBlockFromHitPowerPreview(int finalDamage, int remainingBlocksCount)
    {
    }
    
	public void AddBlockToHitPowerPreview(Block block, int finalDamage, int selectedBlocksCount)
	{
	}
    
    void UpdateHitPowerLabelType(int selectedBlocksCount)
    {
    }

	public void ActivateResistanceIcon(Vector3 blockTargetPosition)
	{
	}

	/// <summary>
	/// The block defaults to null, so callers may invoke this without a selected block.
	/// </summary>
	public void ReactResistanceIcon(Block selectedBlock = null)
	{
	}
	
	public void HideSelectionResistanceIcon()
	{
	}

    private void AnimateObjective(UISprite objective, GameObject tweenContainerPrefab, System.Action<UISprite> callback)
    {
    }
}
