/*
 * Defines a MonoBehaviour base for creatures. It holds the creature's type, exposed as data and as
 * the read-only definition, the player type whose stats it has, and an inventory bug. Its virtual
 * hooks are all empty.
 */
using UnityEngine;
using SmoothMoves;

public class Creature : MonoBehaviour
{
    [System.Serializable]
    public class CharacterAnimation
    {
    }

    public CreatureType data { get; protected set; }

    public CreatureType definition
    {
        get { return data; }
    }

    // The player creature type whose stats this creature has
    public PlayerCreatureType creatureStats { get; protected set; }

    public Inventory.InventoryBug inventoryBug;

    public virtual void SetThrow(bool state)
    {
    }

    protected virtual void AnimationTriggerHandler(UserTriggerEvent userTriggerEvent)
    {
    }

    protected virtual void EvaluateAnimation()
    {
    }

    public virtual void Won()
    {
    }
}
