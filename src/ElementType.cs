/*
 * Describes an element asset: icons, name, colors and portrait.
 */
using UnityEngine;

public class ElementType : ScriptableObject {
	
	public UISpriteContainer icon;
	public UISpriteContainer shieldIcon;
	public LocString myName;
	public string objectiveDescription;
	public Color[] colors;
	public Texture portrait;

	/// <summary>
	/// NONE is null, so comparing with it is a null check.
	/// </summary>
	public const ElementType NONE = null;

	// The earth element asset
	public static ElementType EARTH;
	
}
