/*
 * Palette for fence type data, adding nothing to its base class.
 */
using UnityEngine;

public class FenceDataPalette : GridEditorPalette_FenceTypeData
{
    
}
