/*
 * Attachment type data adding one field, the BlockGroup named replaceToBlockGroup.
 */
using UnityEngine;

public class BlockAttachmentReplaceBlockType : BlockAttachmentType
{
	public BlockGroup replaceToBlockGroup;
}
