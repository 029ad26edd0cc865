/*
 * Modal bug-team menu built on UIModal. It holds prefabs for inventory slots and for level-up and
 * info popups, plus a scroll view, grids and a center-on-child component for browsing. Each
 * FiendTeamSlot ties an ElementType to its click object, icon and notification count. The element
 * is kept both as a public field and as a private one. Each popup kind has a single reference
 * field, so one level-up and one info popup are tracked at a time.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UI_BugTeamMenu : UIModal
{
    /// <summary>
    /// Serializable, so each fiendTeamSlots element is filled in the inspector with its element and
    /// widgets.
    /// </summary>
    [Serializable]
    public class FiendTeamSlot
    {
        public GameObject clickObject;
        public ElementType elementType;
        public UIWidget notificationCount;
        public UISprite icon;

        public FiendTeamSlot() { }
    }

    public FiendInventorySlot fiendInventorySlotPrefab;
    public FiendInventoryLevelUpPopup fiendInventoryLevelUpPopupPrefab;
    public FiendInventoryInfoPopup fiendInventoryInfoPopupPrefab;
    public Transform fiendDropYOffset;

    public float fiendFlyTime;

    public ElementType activeInventoryElement;
	public FiendTeamSlot[] fiendTeamSlots;
    public TweenColor backgroundTween;

	public UIScrollView scrollView;
    public UIGrid gridContainer;
    public UIGrid teamGrid;
	public UICenterOnChild centerOnChild;
	public UIAtlas bugCollectionEntryBackgroundAtlas;
	public GameObject bugCollectionCategoryPrefab;
    public float tintingDurations;
    /// <summary>
    /// The same nested tinting type that FiendInventorySlot.Init takes, given together with
    /// tintingDurations, which matches Init's duration parameter.
    /// </summary>
    public FiendInventorySlot.FiendInventoryTinting fiendInventoryTinting;
	
	public List<string> cameraTagsToBeDisabled;
	public int playerCharacterRenderingQueueIndex;
	
	public int backgroundColorIndex;
	
	/// <summary>
	/// Entries of Global.BugCollectionEntry, a list with no initializer, so it is null until
	/// assigned.
	/// </summary>
	private List<Global.BugCollectionEntry> bugCollectionEntries;
	
	private ElementType inventoryElement;

	private FiendInventoryLevelUpPopup visibleFiendInventoryLevelUpPopup;
	private FiendInventoryInfoPopup visibleFiendInventoryInfoPopup;


	#region Monobehaviour
	protected override void Start()
	{
	}

	protected override void OnDisable()
	{
	}
	#endregion

	protected override void ClosingViaCloseButton()
	{
	}
	
	private void SetInventoryElement(ElementType element)
	{
	}
	
	private void CenterOnElement(ElementType element)
	{
	}
	
	private void LateUpdate()
	{
	}
	
	private void OnDragged()
	{
	}
	
	private void SetIndicatorsForElement(ElementType element)
	{
	}

	/// <summary>
	/// Takes the same Inventory.InventoryBug data that a FiendInventorySlot is built from.
	/// </summary>
	private void OpenFiendLevelUpPopup(Inventory.InventoryBug bug)
	{
	}

	private void OpenFiendInfoPopup(Inventory.InventoryBug bug)
	{
	}

	/// <summary>
	/// The bug arrives typed as object rather than Inventory.InventoryBug.
	/// </summary>
	private void OnFiendLeveledUp(object inventoryBug)
	{
	}

	private void SetLevelUpResourceNotifications()
	{
	}
}
