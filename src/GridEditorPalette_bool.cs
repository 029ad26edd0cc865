/*
 * Palette subclass holding bool values, null by default.
 */
using UnityEngine;

public class GridEditorPalette_bool : GridEditorPaletteBase
{
    public bool[] paletteValues = null;
}
