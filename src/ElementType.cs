using UnityEngine;

public class ElementType : ScriptableObject {
	
	public UISpriteContainer icon;
	public UISpriteContainer shieldIcon;
	public LocString myName;
	public string objectiveDescription;
	
}
