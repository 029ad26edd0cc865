/*
 * A level-data palette that adds nothing to GridEditorPalette_BlockGroup.
 */
using UnityEngine;

using com.dev.iron.elements;

public class LevelDataPalette : GridEditorPalette_BlockGroup
{
}
