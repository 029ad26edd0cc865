/*
 * A component exposing one static flag, shared by all instances.
 */
using UnityEngine;

public class UIFusionStageController : MonoBehaviour
{
    public static bool ScheduleFusionProgressTargetShow;
}
