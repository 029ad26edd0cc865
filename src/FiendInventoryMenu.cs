/*
 * Decides whether a fiend's inventory entry shows its level-up button and name label, and what the
 * label says. Init combines the player's resources with whether the bug is the active or the
 * primary one.
 */
using System.Linq;
using System.Collections.Generic;

using UnityEngine;

public class FiendInventoryMenu : MonoBehaviour
{
	public UISprite containerSprite;
	public UILabel nameLabel;
	public UIButton levelUpButton;
	public UIButton informationButton;

	private Inventory.InventoryBug currentInventoryBug;

	public Inventory.InventoryBug inventoryBug
	{
		get { return currentInventoryBug; }

		protected set
		{
			if(currentInventoryBug != value)
			{
				currentInventoryBug = value;
			}
		}
	}

	public void Init(Inventory.InventoryBug inventoryBug)
	{
		var playerResources = User.CurrentPlayer.inventory.allInventoryItems.Where(item => item.count > 0).Cast<IInventoryItemType>().ToList();
		var levelUpResources = new List<InventoryItemAmount>();

		var isActiveFiend = User.CurrentPlayer.activeInventoryBug == inventoryBug;

		var isDestinationFiend = inventoryBug.IsNextLevelDestinationFiend;

		PlayerCreatureType creatureType = null;

		if(isDestinationFiend)
		{
			creatureType = inventoryBug.nextLevelDestinationPlayerCreatureType;
		}
		else
		{
			creatureType = PlayerCreatureType.GetFromBugClass(inventoryBug.bugClass);
		}


		var showLevelUpButton = false;
		var raiseLevel = false;

		// A fiend that can level up shows the button; at max level, the button shows only for a
		// fiend that is not active.
		if(inventoryBug.CheckIfCanLevelUp(playerResources,levelUpResources))
		{
			raiseLevel = true;
			showLevelUpButton = true;
		}
		else if (inventoryBug.IsAtMaxLevel) 
		{
			showLevelUpButton = isActiveFiend == false;
		}
		
		// The primary bug never shows the button.
		if (User.CurrentPlayer.primaryInventoryBug == inventoryBug)
		{
			showLevelUpButton = false;
		}
		
		this.levelUpButton.gameObject.SetActive(showLevelUpButton);
		
		
		
		
		var showContainer = showLevelUpButton || isActiveFiend;
		
		var correctedLevel = inventoryBug.level;
		
		// A fiend that can level up and is not a destination shows the next level; for example,
		// level 7 shows 8.
		if(raiseLevel && !isDestinationFiend)
		{
			correctedLevel +=1;
		}
		
		if(isActiveFiend)
		{
			// If the bug is active and the bug level is 0 - 19, retain the low level coding,
			// if the level is 20, always show the 'evolved' 20+ yellow logo, like isActiveFiend == false
			if((inventoryBug.level >= 0 && inventoryBug.level <= 19) || (inventoryBug.level >= 20 && User.CurrentPlayer.activeInventoryBug != inventoryBug))
			{
				containerSprite.gameObject.SetActive(true);
				
				containerSprite.color = Color.white;
				
				this.nameLabel.color = Color.white;
				nameLabel.text = creatureType.name;
				
				showContainer =true;
				
			}
			else if (inventoryBug.level >= 20 && User.CurrentPlayer.activeInventoryBug == inventoryBug)
			{
				showContainer =true;
				
				containerSprite.gameObject.SetActive(true);
				
				containerSprite.color = Color.white;
				
				this.nameLabel.color = Color.white;
				nameLabel.text = creatureType.name;
			}
			else
			{
				containerSprite.gameObject.SetActive(false);
			}
		}
		else
		{	
			// An inactive fiend gets black text of the form name, localized level word, then
			// level, each separated by a space.
			nameLabel.color = Color.black;
			nameLabel.text = creatureType.name + " " + Localize.text("level_lower")+ " " + correctedLevel;

			containerSprite.color = Color.white;
		}

		nameLabel.gameObject.SetActive(showContainer);
	}

	private void OnFiendLeveledUp(object inventoryBug)
	{
		// The argument must be an Inventory.InventoryBug, or the cast throws.
		Init((Inventory.InventoryBug)inventoryBug);
	}
}
