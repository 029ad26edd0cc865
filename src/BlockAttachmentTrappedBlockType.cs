/*
 * Trapped-block attachment type, adding no fields.
 */
using UnityEngine;

public class BlockAttachmentTrappedBlockType : BlockAttachmentType
{

}
