/*
 * Health bar on a required UIWidget, storing a fill amount and left, center and right sprite
 * containers.
 */
using UnityEngine;

[RequireComponent(typeof(UIWidget))]
public class HealthBar : MonoBehaviour
{
	public float fillAmount;

	public UISpriteContainer spriteLeft;
	public UISpriteContainer spriteCenter;
	public UISpriteContainer spriteRight;

	private UISprite[] pieces;

	void Start () 
	{
	}

	void Update ()
	{
	}
}
