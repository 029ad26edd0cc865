/*
 * Palette for block attachment types, adding nothing to its base class.
 */
using UnityEngine;

public class BlockAttachmentPalette : GridEditorPalette_BlockAttachmentType
{

}
