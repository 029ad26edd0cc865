/*
 * A component with no members; the board tests count these under the block manager as fences.
 */
using UnityEngine;

public class Sprite2D : MonoBehaviour
{
}
