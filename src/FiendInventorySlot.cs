using UnityEngine;

/// <summary>
/// Display of a FiendGraphics for fiend general listing
/// </summary>
public class FiendInventorySlot : MonoBehaviour
{

	#region Fields
	/// <summary>
	/// A sprite underlying the fiend (I.e. like a shadow, yeah.)
	/// </summary>
	public UISprite background;

	/// <summary>
	/// The fiend itself.
	/// </summary>
	public UITexture fiendTexture;

	/// <summary>
	/// Text depicting the level.
	/// </summary>
	public UILabel levelLabel;

	/// <summary>
	/// Text depicting the name of the fiend.
	/// </summary>
	public UILabel nameLabel;

	/// <summary>
	/// Whatever colors the LevelSlot (UDRB)
	/// </summary>
	public UIWidget levelBackground;

	/// <summary>
	/// Whatever colors the LevelSlot border (UDRB)
	/// </summary>
	public UIWidget levelForeground;

	/// <summary>
	/// The level up button to show
	/// </summary>
	public UIButton levelUpButton;

	/// <summary>
	/// The button to press to see information about this slot
	/// </summary>
	public UIButton infoButton;

	/// <summary>
	/// The container for level up/info.
	/// </summary>
	public UIWidget menuContainer;

	/// <summary>
	/// The notification indicator of this slot.
	/// </summary>
	public UIWidget notification;

	/// <summary>
	/// Glowing highlighting elements
	/// </summary>
	public UIWidget selectionGlow;

	/// <summary>
	/// Index of the material color to use for the glow
	/// </summary>
	public int glowColorIndex;

	/// <summary>
	/// Index of the material color to use for LevelSlot
	/// </summary>
	public int levelSlotColorIndex;

	/// <summary>
	/// Index of the material color to use for text in LevelSlot
	/// </summary>
	public int levelTextColorIndex;
	#endregion

	#region Private Fields

	/// <summary>
	/// The fiend type.
	/// </summary>
	private PlayerCreatureType fiendType;

	/// <summary>
	/// The underlying graphics sprite's name
	/// </summary>
	private string backgroundSpriteName;

	/// <summary>
	/// The duration for silhouette and dimming transitions
	/// </summary>
	private float tintingDurations;

    /// <summary>
    /// Marked [Serializable] so Unity shows it in the Inspector.
    /// UI_BugTeamMenu.fiendInventoryTinting holds one that is configured there.
    /// </summary>
    [System.Serializable]
    public class FiendInventoryTinting
    {
        public FiendInventoryTinting() { }
    }

	/// <summary>
	/// FiendInventoryTinting type to use for dimming
	/// </summary>
	private FiendInventoryTinting fiendTinting;

	/// <summary>
	/// The tween for fiendTexture
	/// </summary>
	private TweenColor fiendTween;

	/// <summary>
	/// The tween for background
	/// </summary>
	private TweenColor backgroundTween;
	#endregion

	/// <summary>
	/// The inventory bug data related to this slot.
	/// </summary>
	private Inventory.InventoryBug _inventoryBug;

	/// <summary>
	/// Backs the write-only isSilhouette property. No getter exposes it.
	/// </summary>
	private bool _isSilhouette;

	/// <summary>
	/// Backs the write-only isDimmed property. No getter exposes it.
	/// </summary>
	private bool _isDimmed;

	#region Methods
	/// <summary>
	/// Initializes the Fiend Slot UI
	/// </summary>
	/// <param name="fiendType">Type of the fiend.</param>
	/// <param name="inventoryBug">The inventory bug data.</param>
	/// <param name="backgroundImageAtlas">The underlying atlas</param>
	/// <param name="backgroundSpriteName">The underlying sprite name</param>
	/// <param name="flippedBackground"><c>true</c> to use the flipped version of backgroundSpriteName</param>
	/// <param name="fiendTinting">The FiendInventoryTinting to use for FiendTexture tinting</param>
	/// <param name="tintingDurations">The duration of the dimming and silhouette animation</param>
	public void Init(PlayerCreatureType fiendType, Inventory.InventoryBug inventoryBug, UIAtlas backgroundImageAtlas, string backgroundSpriteName, bool flippedBackground, FiendInventoryTinting fiendTinting, float tintingDurations)
	{
	}

	/// <summary>
	/// Refresh the fiend slot's info
	/// </summary>
	public void Refresh()
	{
	}

	/// <summary>
	/// Dim special attention to this slot
	/// </summary>
	/// <param name="state"><c>false</c> to emphasize this slot on the background</param>
	public void SetDimmed(bool state)
	{
	}

	/// <summary>
	/// Sets the tweens based on the tinting method from initialization
	/// </summary>
	/// <param name="from">From.</param>
	/// <param name="to">To.</param>
	/// <param name="bgFrom">Dimming from.</param>
	/// <param name="bgTo">Dimming to</param>
	/// <param name="duration">Duration.</param>
	private void SetTweens(Color from, Color to, Color bgFrom, Color bgTo, float duration)
	{
	}

	/// <summary>
	/// The inventory bug data related to this slot.
	/// </summary>
	/// <value>The inventory bug.</value>
	public Inventory.InventoryBug inventoryBug
	{
		// Write-only. Callers can set the bug but cannot read it back through this property.
		set
		{
		}
	}

	/// <summary>
	/// Sets a value indicating whether this <see cref="FiendInventorySlot"/> is silhouette.
	/// </summary>
	/// <value><c>true</c> if is silhouette; otherwise, <c>false</c>.</value>
	public bool isSilhouette
	{
		// Write-only. The state lives in _isSilhouette.
		set
		{
		}
	}

	/// <summary>
	/// Sets a value indicating whether this <see cref="FiendInventorySlot"/> is dimmed.
	/// </summary>
	/// <value><c>true</c> if is dimmed; otherwise, <c>false</c>.</value>
	public bool isDimmed
	{
		// Write-only. The state lives in _isDimmed.
		set
		{
		}
	}
	#endregion
}
