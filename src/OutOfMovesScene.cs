/*
 * Out-of-moves dialog built on IAPPurchaseDialog, overriding its Setup, OnDisable and
 * purchase-succeeded hook. Its buttons offer more moves, a video, accepting failure or a restart,
 * with price labels, the level name and objective sprites.
 */
using UnityEngine;

public class OutOfMovesScene : IAPPurchaseDialog
{
	public UIButton buyMovesButton;
	public UILabel buyMoreMovesLabel;
	public UILabel buyMoreMovesPriceLabel;
	public UIButton watchVideosButton;
	public UILabel watchVideoAmountLabel;
	public UILabel watchVideoPriceLabel;
	public UIButton acceptFailureButton;
	public UILabel levelNameLabel;
	public UILabel failHeaderLabel;
	
	public UISprite[] objectiveSprites;
	
	protected override void Setup()
	{
	}
	
	protected override void OnDisable()
	{
	}
	
	public void MoreMoves(GameObject go)
	{
	}
	
	protected override void OnIAPPurchaseSucceeded(PurchaseEvent purchase)
	{
	}
	
	public void WatchVideo(GameObject go)
	{
	}
	
	public void GoToFailScreen(GameObject go)
	{
	}
	
	public void Restart(GameObject go)
	{
	}
}
