/*
 * UIModal popup with a confirm button, a reward container, a gem counter and a configurable promo
 * URL.
 */
using UnityEngine;



public class MalariaNoMorePopup : UIModal {
	public UIButton confirmButton;
	public GameObject rewardContainer;
	public GameObject gemCounter;
	public string promoURL;
	
	protected override void Start()
	{
		
	}

	private void OnKochavaDone()
	{
	}

	private void OnConfirm()
	{
	}
}
