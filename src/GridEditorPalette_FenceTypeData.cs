/*
 * Palette subclass holding FenceTypeData values, null by default.
 */
using UnityEngine;

public class GridEditorPalette_FenceTypeData : GridEditorPaletteBase
{
    public FenceTypeData[] paletteValues = null;
}
