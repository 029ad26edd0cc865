/*
 * Keeps a list of pending grid bombs for a SpecialBlockManager; each bomb is a grid cell plus a
 * type string.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpecialBlockBombGrid
{
	
	/// <summary>
	/// Values used for PendingBomb.type.
	/// </summary>
	public const string BOMB_VERTICAL = "Vertical";
	public const string BOMB_HORIZONTAL = "Horizontal";
	
	private SpecialBlockManager specialBlockManager;
	
	public SpecialBlockBombGrid (SpecialBlockManager newParent)
	{
	}
	
	public List<PendingBomb> pendingBombs { get; protected set; }
	
	public void ResetPendingBombs () {
	}
	
	public class PendingBomb
	{
		public int gridX;
		public int gridY;
		public string type;
		public PendingBomb (int newX, int newY, string newType)
		{
		}
	}
	
}
