/*
 * Holds conversion state for a SpecialBlockManager: records of converted block slots and the
 * locations of converter blocks. It declares operations named for applying a pattern at a cell,
 * reverting the last conversion, resetting, and removing a block from the selection.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpecialBlockConverter
{
	
	private SpecialBlockManager specialBlockManager;
	
	public SpecialBlockConverter (SpecialBlockManager newParent)
	{
	}
	
	public List<BlockSlotData> convertedBlocks { get; protected set; }
	public List<int> converterBlocksLocations { get; protected set; }
	
	public void RemoveFromSelection (Block block)
	{
	}
	
	public void ResetConvertedBlocks ()
	{
	}
	
	public void ApplyConversionPattern (int gridX, int gridY, BlockType converterData, BlockGroup newBlockGroup, BlockType newBlockType)
	{
	}
	
	public void RevertLastConversion ()
	{
	}
	
	/// <summary>
	/// Records a grid slot's position, block group, block type and group index.
	/// </summary>
	public class BlockSlotData
	{
		public int gridX;
		public int gridY;
		public BlockGroup blockGroup;
		public BlockType blockType;
		public int groupIndex;
		public BlockSlotData (Block newBlock, int newGroupIndex, List<BlockSlotData> sourceList)
		{
		}
		public BlockSlotData (int newGridX, int newGridY, BlockGroup newBlockGroup, BlockType newBlockType, int newGroupIndex, List<BlockSlotData> sourceList)
		{
		}
	}
	
}
