/*
 * Fills a modal with one fiend's name, level, attack, special skill, grow costs and level-slot
 * progress, and handles its grow button. Init runs the helper setters, then binds the button to
 * OnGrowClicked for that bug. OnGrowClicked does one of three things: it levels the fiend up and
 * shows an info label with particles, it runs the timed evolve sequence (EvolveFadeOut, then
 * EvolveAfterFadeOut stepping through dust, smoke, reveal and fade-in), or it opens a purchase
 * dialog. A bug waiting on such a purchase is held in waitingForPurchaseMissingResourcesForBug,
 * and OnClosedPurchaseDialog uses it to refresh the popup through Init. playerCreature is set in
 * OnGrowClicked and read by ShowLevelUpInfo and OnClosedPurchaseDialog, so a grow click has to
 * come before those reads.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using UnityEngine;

public class FiendInventoryLevelUpPopup : UIModal
{
	public UIWidget headerContainer;

	public UILabel fiendNameLabel;
	public UILabel fiendLevelLabel;
	public UISprite fiendLevelSprite;
	public UISprite fiendLevelOverlay;
	public UISprite fiendElementIcon;

	public UIWidget fiendAttackPowerContainer;
	public UILabel fiendAttackPowerTitle;
	public UILabel fiendAttackPowerNumber;
	public UISprite fiendAttackPowerGlow;
	public int fiendAttackTitleColorIndex;
	public int fiendAttackPowerColorIndex;

	public UIWidget fiendSpecialAttackContainer;
	public UISprite fiendSpecialAttackIcon;
	public UILabel fiendSpecialAttackName;
	public UISprite fiendSpecialAttackGlow;
	public int fiendSpecialAttackTitleColorIndex;

	public UIWidget resourceContainer;

	// Grow

	public UIButton evolveButton;
	public UILabel evolveLabel;

	public UILabel fiendLevelMaxedOut;

	public UIWidget canNotAffordIcon;

	/// <summary>
	/// One cost row: resourceType picks the inventory item whose icon and evolve cost SetCosts
	/// writes into the sprite and label.
	/// </summary>
	[System.Serializable] public class ResourceInfo
	{
		public LootFusionResource resourceType;
		public UISprite resourceTypeSprite;
		public UILabel resourceCostLabel;
		public UISprite resourceBackground;
	}
	public ResourceInfo[] resourceInfos;

	public string growText;
	public string evolveText;

	// Progress Bars

	public UIWidget progressBarContainer;

	/// <summary>
	/// A slot counts as reached once the bug's level is at least fiendLevel; for example, level 12
	/// reaches slots at 1 and 10 but not 20.
	/// </summary>
	[System.Serializable] public class FiendProgressSlot 
	{
		public UISprite levelBox;
		public UISprite overlay;
		public UILabel levelNumber;
		public UITexture fiendImage;

		public UISprite checkMark;

		public int fiendLevel;
		public float progressBarFill;
	}
	public FiendProgressSlot[] fiendProgressSlots;

	public UISprite fiendProgressBarBase;
	public FiendInventoryProgressBar fiendProgressBarFill;
	public TweenWidth fiendProgressBarFillTween;

	public UISprite fiendProgressBarSprite;
	public string fiendProgressBarArrowlessSpriteName;

	// Background and extras	
	public UISprite background;
	public UISprite glow;

	public UIWidget fiendDestination;

	// Sounds
	public AudioClipWithProperties audioEvolve;
	public AudioClipWithProperties audioUpdate;
	public AudioClipWithProperties audioProgressBar;

	// Evolve State
	public float evolveStateFadeOutDelay;
	public float evolveBackgroundScale;
	public float evolveFadeTweenDurations;
	public float evolveStateFlyMeteorDustDelay;

	// Evolve State (extra)
	public UITweener evolveLeafTween;
	public float evolveStateSmokeEffectDelay;
	public GameObject evolveSmokeEffectPrefab;
	public int evolveSmokeEffectRenderQueueIndex;

	// Evolve State
	public float evolveStateRevealNewLookDelay;
	public float evolveStateFadeInDelay;

	// Level Up
	public ParticleSystem levelUpParticles;
	public UILabel levelUpInfoLabel;

	// StoreItem Pop-up
	public UITweener[] levelTweens;
	public UITweener[] damageTweens;
	public UITweener[] skillTweens;

	// Colors
	public int fiendProgressSlotEnabledColorIndex;
	public int fiendProgressSlotDisabledColorIndex;

	public int fiendProgressSlotLabelDisabledColorIndex;

	public int fiendProgressSlotOverlayEnabledColorIndex;
	public int fiendProgressSlotOverlayDisabledColorIndex;

	public int levelUpInfoLabelColorIndex;
	public int levelUpInfoLabelEffectColorIndex;

	public int backgroundColorIndex;
	public int glowColorIndex;

	public int fiendNameGradientTopColorIndex;
	public int fiendNameGradientBottomColorIndex;

	public int fiendLevelSpriteColorIndex;
	public int fiendLevelOverlayColorIndex;

	// Private variables
	PlayerCreature playerCreature;

	/// <summary>
	/// Bug whose grow attempt opened a purchase dialog, or null when none is pending; it is set in
	/// OnGrowClicked and cleared after a successful grow or when Init shows a different bug.
	/// </summary>
	Inventory.InventoryBug waitingForPurchaseMissingResourcesForBug = null;

	public void Init(Inventory.InventoryBug inventoryBug)
	{
		// A pending purchase belongs to the fiend it was offered for
		if (this.waitingForPurchaseMissingResourcesForBug != inventoryBug)
			this.waitingForPurchaseMissingResourcesForBug = null;

		// These helpers run before the field updates below, so later lines in Init can override
		// the visibility they set.
		SetEvolveButtonLabel(inventoryBug);
		SetSlotHighlights(inventoryBug);
		SetCosts(inventoryBug);
		CheckMaxLevelVisuals(inventoryBug);

		// A destination fiend shows the creature type of its next-level destination and hides the
		// attack, special attack and grow sections.
		var isDestinationFiend = inventoryBug.IsNextLevelDestinationFiend;

		// Fiend Name
		PlayerCreatureType creatureType = null;

		if (isDestinationFiend) {
			creatureType = inventoryBug.nextLevelDestinationPlayerCreatureType;

		} else {
			creatureType = PlayerCreatureType.GetFromBugClass(inventoryBug.bugClass);
		}

		fiendNameLabel.text = creatureType.name;

		// Fiend Level
		fiendLevelLabel.text = inventoryBug.level.ToString();

		// Primary attack power
		fiendAttackPowerContainer.gameObject.SetActive(!isDestinationFiend);

		if (!isDestinationFiend) 
		{
			// Title
			fiendAttackPowerTitle.text = BugHelper.GetNameForType(creatureType.damageType, "attack_damage").capitalizeFirstLetter();
			// The displayed attack power is the bug's damage for its common attack action, not a
			// raw stat.
			var actionDamageAttack = BugHelper.GetActionByBehaviorAndType(creatureType,Action.BEHAVIOR_ATTACK,"common");
			
			var damage = inventoryBug.damageForAction(actionDamageAttack);

			fiendAttackPowerNumber.text = damage.ToString();
		}

		// Special attack icon
		fiendSpecialAttackContainer.gameObject.SetActive(!isDestinationFiend);

		if (!isDestinationFiend) 
		{
			// The special action depends on the current level, so the icon and name can change as
			// the fiend levels.
			var specialAction = creatureType.GetSpecialAction(inventoryBug.level);
		
			// Icon
			Portraits.SetPortraitSprite(fiendSpecialAttackIcon, BugHelper.GetSkillIconAction(specialAction));

			// Name
			fiendSpecialAttackName.text = specialAction.name;
		}

		// Hides/Shows the grow UI
		resourceContainer.gameObject.SetActive(!isDestinationFiend);
		// Like the resource container line above, this runs after CheckMaxLevelVisuals, so the
		// final visibility here depends only on isDestinationFiend.
		evolveButton.gameObject.SetActive(!isDestinationFiend);

		// Rebind the grow button to the bug this popup is showing.
		evolveButton.onClick.Clear();
		// The handler captures this call's bug; because the list was cleared just before, repeated
		// Init calls, such as the one from OnClosedPurchaseDialog, leave a single handler.
		evolveButton.onClick.Add(new EventDelegate(() => OnGrowClicked(inventoryBug)));

		evolveLabel.text = inventoryBug.IsAtMaxLevel? evolveText : growText;

		// Progress bar at the bottom
		
		foreach (var slot in fiendProgressSlots)
		{
			// Null slots and slots without a level box are skipped; a level 10 bug enables a slot
			// with fiendLevel 10 and disables one with fiendLevel 20.
			if(slot != null && slot.levelBox != null)
			{
				EnableSlot(slot,inventoryBug.element,inventoryBug.level >= slot.fiendLevel);
			}
		}
	}
		
	void SetEvolveButtonLabel(Inventory.InventoryBug inventoryBug) {
		if (inventoryBug.IsAtMaxLevel)
			evolveLabel.text = evolveText;
		else
			evolveLabel.text = growText;
	}

	private void SetCosts(Inventory.InventoryBug inventoryBug) {
		// With no resource rows configured there is nothing to show.
		if(resourceInfos == null) {
			return;
		}

		// Resource Costs
		foreach(var resourceInfo in resourceInfos) {
			InventoryItem inventoryItemType = InventoryItem.GetItemForLootResource(resourceInfo.resourceType);

			// Assume icons are always available.
			Portraits.SetPortraitSprite(resourceInfo.resourceTypeSprite, inventoryItemType);

			// At max level the row shows a localized max-level text, hides the icon and skips the
			// label layout below.
			if (inventoryBug.IsAtMaxLevel) {
				resourceInfo.resourceCostLabel.text = Localize.text("max_level_lower");
				resourceInfo.resourceTypeSprite.gameObject.SetActive(false);
				continue;
			}
			else {
				resourceInfo.resourceTypeSprite.gameObject.SetActive(true);
			}

			// Only ingredient items have an evolve cost; any other item type shows 0.
			if (inventoryItemType is InventoryIngredient) {
				InventoryIngredient ingredientType = (InventoryIngredient)inventoryItemType;
				var costs = inventoryBug.CostForIngredientToEvolve(ingredientType);
				resourceInfo.resourceCostLabel.text = costs.ToString();
			}
			else {
				resourceInfo.resourceCostLabel.text = 0.ToString();
			}

			// The label is restyled on every call with a fixed scale, pivot and position, so
			// repeated calls give the same layout.
			resourceInfo.resourceCostLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
			resourceInfo.resourceCostLabel.transform.localScale = new Vector3(0.75f, 0.75f, 1);
			resourceInfo.resourceCostLabel.UpdateNGUIText();
			resourceInfo.resourceCostLabel.pivot = UIWidget.Pivot.Bottom;
			resourceInfo.resourceCostLabel.transform.localPosition = new Vector3(-92, 0, 0);
		}
	}

	/// <summary>
	/// Walks the slots from last to first and recolors each level number and overlay by whether the
	/// bug's level has reached it; every slot needs a levelNumber and checkMark, while overlay may
	/// be null.
	/// </summary>
	private void SetSlotHighlights(Inventory.InventoryBug inventoryBug) {
		int maxIndex = fiendProgressSlots.Length-1;
		
		for(int index = maxIndex; index>=0; --index)
		{
			bool colorSlot = (inventoryBug.level >= fiendProgressSlots[index].fiendLevel);

			// Reached slots use the same highlight color the overlays get; unreached ones use a
			// paler color.
			uint colorHex = colorSlot ? 0xFFD017FFu : 0xE4E0CFFFu;
			
			fiendProgressSlots[index].levelNumber.color = NGUIMath.HexToColor(colorHex);
			
			if(fiendProgressSlots[index].overlay != null)
			{
				if(colorSlot)
				{
					fiendProgressSlots[index].overlay.color = NGUIMath.HexToColor(0xFFD017FFu);
				}
				else
				{
					fiendProgressSlots[index].overlay.color = new Color32(0,0,0,180);
				}
			}
			
			// The check mark is hidden on every slot except one whose fiendLevel equals the bug's
			// level exactly, which is left unchanged.
			if(fiendProgressSlots[index].fiendLevel != inventoryBug.level)
			{
				fiendProgressSlots[index].checkMark.alpha = 0;
			}
		}
	}

	private void EnableSlot(FiendProgressSlot slot, ElementType element, bool enable) {
		var colorIndex = fiendProgressSlotEnabledColorIndex;
		
		if(enable == false)
		{
			colorIndex = fiendProgressSlotDisabledColorIndex;
		}

		// When no raw image exists for the element, the slot keeps its current image and only an
		// error is logged.
		if (Portraits.GetRawImage(slot.fiendImage, element) == null) {
			Debug.LogError("Missing image for element");
		}
		else {
			// We get here even for the placeholder image.
			Portraits.SetPortraitImage(slot.fiendImage, element);
		}
					
		if (slot.levelBox != null)
		{
			// Disabled slots get a nearly opaque black level box; the overlay values match those
			// SetSlotHighlights uses (alpha 180 of 255).
			slot.levelBox.color = enable ? Color.white : new Color(0,0,0,.9f);
		}
		
		if (slot.overlay != null)
		{
			slot.overlay.color = enable ? NGUIMath.HexToColor(0xFFD017FFu) : new Color(0f, 0f, 0f, 180f / 255f);
		}
		
		if (!enable)
			slot.checkMark.alpha = 0;
	}


	/// <summary>
	/// At max level it hides the grow button, resources and progress bar and switches to the
	/// arrowless bar sprite; below max level it shows them again. fiendDestination is hidden in
	/// both cases and only EvolveRevealNewLook shows it.
	/// </summary>
	private void CheckMaxLevelVisuals(Inventory.InventoryBug inventoryBug) {
		if (inventoryBug.IsAtMaxLevel) {
			this.evolveButton.gameObject.SetActive(false);
			this.resourceContainer.gameObject.SetActive(false);
			this.fiendDestination.gameObject.SetActive(false);

			this.fiendProgressBarBase.gameObject.SetActive(false);
			this.fiendProgressBarFill.gameObject.SetActive(false);
			this.fiendProgressBarSprite.spriteName = this.fiendProgressBarArrowlessSpriteName;
		} else {
			this.evolveButton.gameObject.SetActive(true);
			this.resourceContainer.gameObject.SetActive(true);
			this.fiendDestination.gameObject.SetActive(false);

			this.fiendProgressBarBase.gameObject.SetActive(true);
			this.fiendProgressBarFill.gameObject.SetActive(true);
		}
	}

	void OnGrowClicked(Inventory.InventoryBug inventoryBug)
	{
		// Only items with a positive count are offered; CheckIfCanLevelUp fills bugResources with
		// the amounts the grow will use.
		var playerResources = User.CurrentPlayer.inventory.allInventoryItems.Where(item => item.count > 0).Cast<IInventoryItemType>().ToList();
		var bugResources = new List<InventoryItemAmount>();

		// Stored so ShowLevelUpInfo and OnClosedPurchaseDialog can read the creature for this bug.
		this.playerCreature = new UserPlayerCreature(inventoryBug);

		// At max level a fiend in fusion asks for a purchase; otherwise it becomes the primary
		// bug, and OnClosedPurchaseDialog refreshes only if a purchase is already pending.
		if (inventoryBug.IsAtMaxLevel) {
			if (inventoryBug.isInFusion) {
				if (PurchaseRequestDialog.TryTriggerPurchaseDialogForInventoryBug(inventoryBug, this.OnClosedPurchaseDialog)) {
					UILog.Impression("fusion_screen_ingredient_purchase_request", "ingredient_purchase_dialog");
					this.waitingForPurchaseMissingResourcesForBug = inventoryBug;
				}
				return;
			}
			User.CurrentPlayer.primaryInventoryBug = inventoryBug;
			this.OnClosedPurchaseDialog(null);
		}
		else if (inventoryBug.CheckIfCanLevelUp(playerResources, bugResources)) {
			var creature = new UserPlayerCreature(inventoryBug);
			// Returns null when the evolve request succeeds, or else the item type that was
			// lacking, which then drives a purchase dialog for that item.
			var failedInventoryItemTypeFromEvolving = creature.requestEvolveWithResources(bugResources);

			if (failedInventoryItemTypeFromEvolving == null) {
				// Ready fiends run the timed evolve sequence; others only get the level-up info
				// label.
				if (inventoryBug.IsReadyForEvolve) {
					this.EvolveFadeOut();
					StartCoroutine(EvolveAfterFadeOut(inventoryBug));
				}
				else {
					// Level up visuals
					var addedCurrentForm = this.waitingForPurchaseMissingResourcesForBug == inventoryBug ? 1 : 0;
					PlayerCreatureType creatureType = PlayerCreatureType.GetFromBugClass(inventoryBug.bugClass, inventoryBug.level + addedCurrentForm);

					if (inventoryBug.HasSpecialAttack()) {
						var specialAction = creatureType.GetSpecialAction(inventoryBug.level);
						this.ShowLevelUpInfo(Localize.text("newly_unlocked_skill_with_name", specialAction.name), BugHelper.GetSkillColorAction(specialAction));
					} else if (creatureType.statsTotal / 100 > this.playerCreature.creatureStats.statsTotal / 100) {
						this.ShowLevelUpInfo(Localize.text("stats_improved"), inventoryBug.element);
					}
				}

				UIFusionStageController.ScheduleFusionProgressTargetShow = false;
				// The last argument records whether this grow followed a purchase, so it must be
				// read before the pending bug is cleared on the next line.
				UILog.Impression("fusion_screen_fusion_resolve_grow", "fusion_screen_" + inventoryBug.level, this.waitingForPurchaseMissingResourcesForBug == inventoryBug);
				this.waitingForPurchaseMissingResourcesForBug = null;
			}
			else {
				if(PurchaseRequestDialog.TryTriggerPurchaseDialogForInventoryItem(failedInventoryItemTypeFromEvolving, this.OnClosedPurchaseDialog)) {
					UILog.Impression("fusion_screen_ingredient_purchase_request", "ingredient_purchase_dialog");
					this.waitingForPurchaseMissingResourcesForBug = inventoryBug;
				}
			}
		}
		else if (PurchaseRequestDialog.TryTriggerPurchaseDialogForInventoryBug(inventoryBug, this.OnClosedPurchaseDialog)) {
			UILog.Impression("fusion_screen_ingredient_purchase_request", "ingredient_purchase_dialog");
			this.waitingForPurchaseMissingResourcesForBug = inventoryBug;
		}
		else {
			Debug.Log("Error showing PurchaseRequestDialog. Not enough money!");
		}
	}

	/// <summary>
	/// Runs when a purchase dialog closes and also directly from OnGrowClicked; with no pending bug
	/// it does nothing.
	/// </summary>
	private void OnClosedPurchaseDialog(PurchaseDialog dialog) {
		if (this.waitingForPurchaseMissingResourcesForBug == null) { return; }

		if (this.waitingForPurchaseMissingResourcesForBug.IsAtMaxLevel) {
			// The out argument writes into playerCreature, so playerCreature must already have
			// been set by OnGrowClicked.
			if (UIFusionInterfaceController.Instance.CanFuseIngredient(this.waitingForPurchaseMissingResourcesForBug, out this.playerCreature.inventoryBug)) {
				User.CurrentPlayer.primaryInventoryBug = this.waitingForPurchaseMissingResourcesForBug;
			}
		}

		// If this pop-up is still on screen, then update it
		if (gameObject.activeInHierarchy) {
			// get rid of fiend evolve glow from the dialog overlay
			var anim = this.background.GetComponent<Animation>();

			if (anim != null) {
				// On each of GetClipCount passes, every animation state is disabled with zero
				// weight and the last enumerated clip is stopped.
				for (var i = 0; i < anim.GetClipCount(); i++) {
					AnimationClip lastClip = null;

					foreach (AnimationState clip in anim) {
						clip.enabled = false;
						clip.weight = 0.0f;
						lastClip = clip.clip;
					}
					anim.Stop(lastClip.name);
				}
			}

			// Re-running Init redraws the popup for the bug now that the purchase may have changed
			// its resources or level.
			Init(this.waitingForPurchaseMissingResourcesForBug);
		}
	}





	protected override void OnDisable() {
		base.OnDisable();
	}

	/// <summary>
	/// Recolors the level-up particles and shows the info label; it needs an active child
	/// ParticleSystem, whose object is searched for all particle systems, including inactive ones.
	/// </summary>
	private void ShowLevelUpInfo(string text, ElementType element = ElementType.NONE)
	{
		var particleSystems = this.gameObject.GetComponentInChildren<ParticleSystem>().gameObject.GetComponentsInChildren<ParticleSystem>(true);

		foreach (var particleSystem in particleSystems) {
			particleSystem.renderer.sortingLayerName = GameLayer.Interface;
		}

		// Update order of emitters
		var emitterElement = ElementType.EARTH;

		// Update color for glow in emitters
		if (element != ElementType.NONE) {
			// The emitter element is the given element, or else the creature's gem element when it
			// is a gem, or else EARTH.
			emitterElement = element;
		}
		else if (playerCreature.definition.IsGem) {
			emitterElement = playerCreature.definition.gemType.element;
		}

		var elementColors = emitterElement.colors;

		var emitters = new[] {
			"starbits_far",
			"starbits_closest",
			"starbits_mid",
			"particle_flourish"
		};

		// Each named emitter takes the first color of the element; names that are not found are
		// skipped.
		foreach (var emitter in emitters) {
			var emitterObject = NGUITools.FindChildByName(this.gameObject, emitter);

			if (emitterObject != null) {
				var emitterSystem = emitterObject.GetComponent<ParticleSystem>();
				emitterSystem.startColor = elementColors[0];
			}
		}

		this.levelUpInfoLabel.text = text;
		this.levelUpInfoLabel.enabled = true;

		// Scheduled animation
		StartCoroutine(AnimateLevelUpInfoLabel());
	}

	// Shows the level-up info, then hides it
	private System.Collections.IEnumerator AnimateLevelUpInfoLabel()
	{
		this.levelUpInfoLabel.gameObject.SetActive(true);
		yield return new WaitForSeconds(this.evolveFadeTweenDurations);
		this.levelUpInfoLabel.gameObject.SetActive(false);
	}

	// The evolve steps after EvolveFadeOut, each after its delay
	private System.Collections.IEnumerator EvolveAfterFadeOut(Inventory.InventoryBug bug)
	{
		// The delays are sequential, so with delays of 0.5, 1, 1 and 0.5 seconds the fade-in
		// starts 3 seconds after this coroutine begins.
		yield return new WaitForSeconds(this.evolveStateFlyMeteorDustDelay);
		EvolveFlyMeteorDust();
		yield return new WaitForSeconds(this.evolveStateSmokeEffectDelay);
		EvolveCreateSmokeEffect();
		yield return new WaitForSeconds(this.evolveStateRevealNewLookDelay);
		// Last throws if no slot has a fiendLevel at or below the bug's level.
		EvolveRevealNewLook(bug, this.fiendProgressSlots.Last(slot => slot.fiendLevel <= bug.level));
		yield return new WaitForSeconds(this.evolveStateFadeInDelay);
		EvolveFadeIn();
	}

	/// <summary>
	/// Clears the background texture and destroys each fade child's TweenAlpha; EvolveFadeIn later
	/// adds fresh ones.
	/// </summary>
	private void EvolveFadeOut() {
		this.background.mainTexture = null;

		foreach (Transform child in NGUITools.FindChildByName(gameObject, "alpha_fade_animations").transform) {
			Destroy(child.GetComponent<TweenAlpha>());
		}
	}

	/// <summary>
	/// Clones the comet_trail child into the modal layer under the parent of visibleObject, keeping
	/// the template's local position and scale; if the child is absent, nothing happens.
	/// </summary>
	private void EvolveFlyMeteorDust() {
		var meteorEffectObject = NGUITools.FindChildByName(this.gameObject, "comet_trail");

		if (meteorEffectObject) {
			var effect = Instantiate(meteorEffectObject);

			effect.renderer.sortingLayerName = GameLayer.GameModal;
			effect.transform.parent = visibleObject.transform.parent;
			effect.transform.localPosition = meteorEffectObject.transform.localPosition;
			effect.transform.localScale = meteorEffectObject.transform.localScale;
		}
	}

	private void EvolveCreateSmokeEffect() {
		GameObject smokeEffect = Instantiate(this.evolveSmokeEffectPrefab);
		// Only the first material's render queue is set, taken from
		// evolveSmokeEffectRenderQueueIndex.
		smokeEffect.renderer.materials[0].renderQueue = this.evolveSmokeEffectRenderQueueIndex;
		smokeEffect.renderer.sortingLayerName = GameLayer.GameModal;
		smokeEffect.transform.parent = this.visibleObject.transform.parent;
		smokeEffect.transform.localPosition = Vector3.zero;
	}

	private void EvolveRevealNewLook(Inventory.InventoryBug bug, FiendProgressSlot slot) {
		// The portrait and skill are taken from the level before the current one.
		PlayerCreatureType fiend = PlayerCreatureType.GetFromBugClass(bug.bugClass, bug.level - 1);
		Action specialAction = fiend.GetSpecialAction(bug.level - 1);

		Portraits.SetCreaturePortraitImage(this.fiendDestination.GetComponent<UITexture>(), fiend, specialAction);

		// The slot's own image is hidden so that only the destination portrait shows the new look.
		slot.fiendImage.enabled = false;

		this.fiendDestination.gameObject.SetActive(true);
		// The portrait starts at zero scale before the fiend_bounce_in clip plays.
		this.fiendDestination.transform.localScale = Vector3.zero;
		this.fiendDestination.GetComponent<Animation>().Play("fiend_bounce_in");
	}

	/// <summary>
	/// For each fade child it reuses or adds a TweenAlpha, sets it to go from 0 to 1 over
	/// evolveFadeTweenDurations, and restarts it from the beginning.
	/// </summary>
	private void EvolveFadeIn() {
		foreach (Transform child in NGUITools.FindChildByName(gameObject, "alpha_fade_animations").transform)
		{
			GameObject obj = child.gameObject;
			
			var tween = obj.GetComponent<TweenAlpha>();
			
			if(tween == null)
			{
				tween = obj.AddComponent<TweenAlpha>();
			}
			
			// The tween is disabled while it is configured and enabled only after the reset, so it
			// starts from alpha 0.
			tween.enabled = false;
			
			tween.from = 0;
			tween.to = 1;
			tween.duration = evolveFadeTweenDurations;
			
			tween.tweenFactor = 0;
			
			tween.ResetToBeginning();
			tween.enabled = true;
		}
	}
}
