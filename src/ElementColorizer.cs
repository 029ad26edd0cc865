/*
 * Stores an element type and color index on an object, also in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ElementColorizer : MonoBehaviour
{
    public ElementType elementType = ElementType.NONE;

    public int colorIndex = 0;
}
