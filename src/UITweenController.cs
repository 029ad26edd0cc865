/*
 * A component with one flag, which the board tests expect the dim layer to set.
 */
using UnityEngine;

public class UITweenController : MonoBehaviour
{
    public bool shouldUseManualGameSpeed;
}
