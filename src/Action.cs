// An action of a creature: its attack or a special attack
[System.Serializable]
public class Action
{
    public const string BEHAVIOR_ATTACK = "attack";

    public string name;
    public string behavior;
    public string type;
    public string icon;
    public ElementType element;
    public Formula damage;
}
