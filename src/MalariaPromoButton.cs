/*
 * Promo button holding a reward container and a has-visited badge object.
 */
using UnityEngine;

public class MalariaPromoButton : MonoBehaviour 
{
	public GameObject rewardContainer;
	public GameObject hasVisitedBadge;
	
	private void Start()
	{
		
	}

	private void OnMalariaAwardReceived()
	{
	}
}
