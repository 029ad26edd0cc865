/*
 * Asset with separate horizontal (H) and vertical (V) fence settings. FenceObject copies one set
 * by orientation and indexes the animation names by damage taken.
 */
using UnityEngine;

public class FenceTypeData : ScriptableObject
{
    public Sprite2D fenceObject;
    public SpriteType spriteType;
	public bool useH;
	public string[] animationNamesH;
	public bool stopMatchesH;
	public int fenceHealthH;
	public bool canBeDamagedByNearbyChainH;
	public bool canBeDamagedByBombsH;
	public bool useV;
	public string[] animationNamesV;
	public bool stopMatchesV;
	public int fenceHealthV;
	public bool canBeDamagedByNearbyChainV;
	public bool canBeDamagedByBombsV;
}
