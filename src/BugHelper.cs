using System.Linq;

public static class BugHelper
{
    public static string GetNameForType(string type, string key)
    {
        return Localize.text(type + "_" + key);
    }

    public static Action GetActionByBehaviorAndType(PlayerCreatureType creatureType, string behavior, string type)
    {
        return creatureType.actions.FirstOrDefault(action => action.behavior == behavior && action.type == type);
    }

    // Sprite name of the action's skill icon
    public static string GetSkillIconAction(Action action)
    {
        return action.icon;
    }

    // The element whose colours the action's skill shows
    public static ElementType GetSkillColorAction(Action action)
    {
        return action.element;
    }
}
