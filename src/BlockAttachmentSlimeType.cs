/*
 * Slime attachment type, with no fields beyond BlockAttachmentType.
 */
using UnityEngine;

public class BlockAttachmentSlimeType : BlockAttachmentType
{

}
