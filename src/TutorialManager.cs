using UnityEngine;
using System.Collections.Generic;

public class TutorialManager
{
    // Shows the HUD's tutorial finger at the position
    public static void RequestForFinger(Vector3 position, FTUEOverlay.Action action)
    {
        // ShowTutorial takes a list of points, so one position becomes a one-item list.
        HUD.Instance.ShowTutorial(new List<Vector3> { position });
    }
}
