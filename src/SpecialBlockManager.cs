/*
 * Groups a BlockManager with converter, color-bomb and grid-bomb helpers behind reset and
 * selection-removal entry points.
 */
using UnityEngine;

public class SpecialBlockManager
{
	
	public BlockManager blockManager;
	public SpecialBlockConverter converter;
	public SpecialBlockBombColor colorBomb;
	public SpecialBlockBombGrid gridBomb;
	
	public SpecialBlockManager (BlockManager newBM)
	{
	}
	
	public void ResetPendingBombs () {
	}
	
	public void RemoveFromSelection (Block block)
	{
    }
	
	public void ResetConvertedBlocks ()
	{
    }
    
}
