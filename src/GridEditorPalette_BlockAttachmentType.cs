/*
 * Palette subclass holding BlockAttachmentType values, null by default.
 */
using UnityEngine;

public class GridEditorPalette_BlockAttachmentType : GridEditorPaletteBase
{
    public BlockAttachmentType[] paletteValues = null;
}
