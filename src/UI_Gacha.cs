/*
 * Gacha screen that requires an AudioSource, which Unity keeps on the same object. Each Cage pairs
 * a clickable base, content texture, love icon, label and door with a LootTable.Reward and an
 * opened flag. Floating reward prototypes, panels and destination widgets for each kind (rare,
 * gems, fiend, energy, two resources) back the reward flights. Gem, energy and resource panels,
 * key purchase widgets and sound clips surround it, and a TestRescueInPIE reference is held as
 * well.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class UI_Gacha : MonoBehaviour 
{

    /// <summary>
    /// Serializable so cage widgets are set in the inspector. reward and opened have setters only,
    /// so state goes in but cannot be read back through them.
    /// </summary>
    [System.Serializable]
    public class Cage
    {
        public UIButton cageBase;
        public UITexture cageContent;
        public UISprite loveIcon;
        public UILabel label;
        public UISprite cageDoor;

        private LootTable.Reward _reward;
        private bool _opened;

        public Cage() { }

        public LootTable.Reward reward
        {
            set { }
        }

        public bool opened
        {
            set { }
        }

		/// <summary>
		/// Takes the owning UI_Gacha because a C# nested class has no built-in reference to an
		/// outer instance. tintedContent selects how the content is shown.
		/// </summary>
		public void OpenCage(UI_Gacha gacha, bool tintedContent)
		{
		}

        public void CloseCage()
        {
        }

    }
	
	public GameObject cageMatrixPrototype;
    public GameObject cageContentPrototype;
    public TestRescueInPIE testRescueComponent;
	
    /// <summary>
    /// Private cage grid, while DestroyCageMatrix receives the matrix to destroy as a parameter.
    /// </summary>
    private GameObject cageMatrix;
	public UIWidget[] cageSlots;
	public float timeDelayAtTheEnd;
	public float timeDelayAtTheEndExtraForFiend;
	/// <summary>
	/// Private counterpart to the two public end delays above.
	/// </summary>
	private float timeDelayAdditionForRevealingFiend;
	
    public AudioClipWithProperties audioGachaEnd;
	
	// The panel that holds all floatingRewards
	public UIPanel floatingRewardPanel;
	
	// The panel that holds the gacha boxes
	public UIPanel boxPanel;

	//rare reward panel for floating items
	public UIPanel floatingRareRewardPanel;
	
	//prototype that holds the decorations for the rewards (labels,sprites,etc.)
	public GameObject floatingRewardContainerPrototype;

	public UITexture floatingRewardContentPrototype;
	public float rewardRevealingDuration;
	public float floatingRewardDuration;
	public int floatingRewardDepth;
	public UIWidget floatingRewardDestinationRare;
	public UIWidget floatingRewardDestinationGems;
    public UIWidget floatingRewardDestinationFiend;
    public UIWidget floatingRewardDestinationEnergy;
	public UIWidget floatingRewardDestinationResourceA;
	public UIWidget floatingRewardDestinationResourceB;
    public UILabel rewardLabelPrototype;

    public TweenAlpha fiendHelpIconTweenAlpha;
    private int fiendHelpIconBlinckCounter = 0;

    public UISprite fiendLoveIconPrototype;

    public FiendInventoryInfoPopup fiendInventoryInfoPopupPrefab;

    public LootBug[] giveAwayFiends;
    /// <summary>
    /// A single cage reference kept apart from the others, next to the giveAwayFiends array.
    /// </summary>
    private Cage giveAwayFiendExceptionCage;

    public GemPanel gemPanel;
    public EnergyPanel energyPanel;
    public ResourcePanel resourcePanel;
    
    private int pendingCageOpening;
    
    //keyFly
    public UIButton buyKeysButton;
    public UIButton mapButton;
    public UIWidget keyContainer;
    public UILabel keyCountLabel;
    public UILabel keyPurchaseAmountLabel;
    public UILabel keyPurchaseCostLabel;
    public UIWidget keyPurchaseCostContainer;
    public UISprite keyObjectForAnimation;

    public AudioClipWithProperties sfxCageSelected;
    public AudioClipWithProperties sfxCageBroken;
    public AudioClipWithProperties sfxPurchaseKeys;
    public AudioClipWithProperties sfxOutOfKeys;
    public AudioClipWithProperties sfxMissedFiend;

    private int cageCounter;
    private bool isJackpotFound;
    private bool firstUpdate;


	#region Monobehaviour
	void Start()
	{
	}
	
	void Update()
	{
	}
	
	#endregion
	
    void UpdateKeyCount()
	{
	}
    
    void DestroyCageMatrix(GameObject cageMatrix)
    {
    }

	
    void EnterNextGacha()
	{
	}

    void OnCageActionFinished(Cage cage)
    {
    }

    void CageSelected(Cage selectedCage)
    {
    }
	
    void StartFloatingRewardAnimation(Cage cage)
    {
    }

    void FloatingAnimationEnd(Cage cage, GameObject floatingRewardContainer)
    {
    }

    /// <summary>
    /// The onClose action lets the caller continue once the popup is dismissed.
    /// </summary>
    void ShowFiendInventoryInfoPopup(LootTable.Reward reward, System.Action onClose)
    {
    }

    void ExecuteAward(LootTable.Reward reward)
    {
    }

    /// <summary>
    /// Handlers taking the sender GameObject, like the map button handler below.
    /// </summary>
    void OnBuyMoreKeys(GameObject go)
    {
    }
    
    void OnMapButtonPressed(GameObject go)
    {
    }
    
    /// <summary>
    /// Static, so it needs no UI_Gacha instance and accepts any UIWidget.
    /// </summary>
    public static void FadeColors(UIWidget obj)
    {
    }

    void OnGemsPurchased()
    {
    }
    
    void OnEnergyPurchased()
    {
    }
    
    void OnEnergyTimerDone()
    {
    }
}
