/*
 * Holds the widgets of a level-failure screen, all assigned in the inspector. There are labels and
 * sprites for the level name, the gem, key and two resource rewards and the player's totals.
 * Containers group each reward row and two grids lay out the resources. Buttons replay the level,
 * with its price label, or return to the map.
 */
using UnityEngine;

public class FailScene : MonoBehaviour 
{
  public UILabel   levelNameLabel;    
  public UILabel   gemRewardLabel;
  public UILabel   resRewardLabelA;
  public UILabel   resRewardLabelB;
  public UILabel   labelResourceGems;
  public UILabel   labelResourceA;
  public UILabel   labelResourceB;
  public UILabel 	   labelRewardGachaKeys;
  public UISprite  spriteRewardGems;
  public UISprite  spriteRewardResourceA;
  public UISprite  spriteRewardResourceB;
  public UISprite  spriteResourceGems;
  public UISprite  spriteResourceA;
  public UISprite  spriteResourceB;

  public RewardTween rewardTween;
  	
  public GameObject containerRewardKeys;
  public GameObject containerRewardGems;
  public GameObject containerRewardResA;
  public GameObject containerRewardResB;
  public GameObject rewardsHeaderLabel;
  
  public UIGrid		resourceGridTop;
  public UIGrid		resourceGridBottom;
  public UIButton   replayLevelButton;
  public UILabel    replayLevelPriceLabel;
  public UIButton  goToMapButton;
  	
  void Start () 
  {
    	
  }
  
  void OnDisable()
	{
	}
	
	/// <summary>
	/// Takes the sender GameObject, the same shape as RestartLevel below.
	/// </summary>
	public void GoToMap( GameObject go )
	{
	}


	public void RestartLevel( GameObject go )
	{
	}


	private void SaveRewards()
	{
	}
}
