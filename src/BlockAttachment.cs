using UnityEngine;
using UnityEngine.Assertions;

/// <summary>
/// Base class for anything stuck on a block. type must be set before health, because setting health
/// plays an animation chosen through type.
/// </summary>
public class BlockAttachment : MonoBehaviour
{
    private BlockAttachmentType _type;
    public BlockAttachmentType type
    {
        get { return _type; }
        protected set { _type = value; }
    }

    private Block _block;
    public Block block
    {
        get { return _block; }
        protected set
        {
            // Setting the block also triggers Attached, so a second set would subscribe TurnPassed
            // twice.
            Assert.IsFalse(_block != null, "You can't set attachment's block twice");
            Assert.IsFalse(value == null, "You can't set attachment's block to null");
            _block = value;
            RefreshVisualization();
        }
    }

    private Object _creator;
    public Object creator
    {
        get { return _creator; }
        protected set { _creator = value; }
    }

    private int _health;
    public int health
    {
        get { return _health; }
        protected set
        {
            _health = value;
            RefreshVisualization();
        }
    }

    // Hands the attachment its type and creator, and attaches it to the block
    public void Setup(BlockAttachmentType newType, Object newCreator, Block newBlock)
    {
        // Type first, then health, then the block last, so Attached in subclasses can overwrite
        // the starting health.
        type = newType;
        creator = newCreator;
        health = newType.health;
        SetAttachee(newBlock);
    }

    protected void SetHealth(int newHealth)
    {
        health = newHealth;
    }

    public void ResetPosition()
    {
        if (transform.localPosition != Vector3.zero)
            transform.localPosition = Vector3.zero;
        if (transform.localScale != Vector3.one)
            transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Any damage, whatever its amount, removes the attachment outright.
    /// </summary>
    public void Damage(BlockLogicStateDamageBlocks.BlockPendingDamage damage)
    {
        Destroy();
    }

    public void Destroy()
    {
        // List entry and event subscriptions are removed before the GameObject is destroyed.
        block.RemoveAttachment(this);
        Deattached();

        // Remove it from hierarchy and mark it for garbage collection
        gameObject.transform.parent = null;
        Destroy(gameObject);
    }

    protected void RefreshVisualization()
    {
        // Update the way it look according to variables
        var animations = type.perHealthAnimationNames;
        var animation = GetComponent<Animation>();
        // health indexes the array directly, so health 3 needs at least four names; a negative or
        // larger health throws.
        animation.Play(animations[health]);
    }

    protected void SetAttachee(Block newBlock)
    {
        block = newBlock;
        Attached();
    }

    protected virtual void Attached()
    {
        // Called once attachment is completed.
        if (!Application.isPlaying)
            return;

        // Trigger event listeners once the level is loaded and BlockManager is all created
        var blockManager = Level.instance.gameplaySceneManager.blockManager;
        // While loading, or for moveCount 0 or 1, the handler goes on BlockMovementComplete; later
        // ones go on BlockMovementCompleteProcessed.
        if (Level.loading || blockManager.stateBlockMatch.moveCount <= 1)
            blockManager.stateBlockMovement.BlockMovementComplete += TurnPassed;
        else
            blockManager.stateBlockMovement.BlockMovementCompleteProcessed += TurnPassed;
    }

    public virtual void TurnPassed()
    {
        // Called on every move
    }

    protected virtual void Deattached()
    {
        // Called when attachment is removed from block
        if (!Application.isPlaying)
            return;

        // Trigger events when movement is done
        Level.instance.gameplaySceneManager.blockManager.stateBlockMovement.BlockMovementComplete -= TurnPassed;
        // Both events are unsubscribed, since either may hold the handler; removing an absent
        // handler does nothing.
        Level.instance.gameplaySceneManager.blockManager.stateBlockMovement.BlockMovementCompleteProcessed -= TurnPassed;
    }
}
