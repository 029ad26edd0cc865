/*
 * Palette subclass holding BlockGroup values, null by default.
 */
using UnityEngine;

public class GridEditorPalette_BlockGroup : GridEditorPaletteBase
{
    public BlockGroup[] paletteValues = null;
}
