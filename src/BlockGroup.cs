/*
 * Asset listing the block types CreateBlock picks from at random, plus maxAmount.
 */
using UnityEngine;

public class BlockGroup : ScriptableObject
{
    public BlockType[] blockTypes;
    public int maxAmount;
}
