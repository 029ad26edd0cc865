using UnityEngine;

public class FTUEAction : MonoBehaviour {

    /// <summary>
    /// Its id is what other actions name in mustHaveCompletedId.
    /// </summary>
    public FTUEOverlay.Action action;
    // Checked in Update() => Better for performance
    public bool             checkEveryFrame; 
    
    private void Start () {
    }
    
    private void TryToExecute () {
    }

    // Needed to be in LateUpdate() because of the ElementType-Selection
    private void LateUpdate () {
    }
    
    /// <summary>
    /// Receives the action that finished as a parameter.
    /// </summary>
    private void OnFTUEActionCompleted (FTUEOverlay.Action action) {
        
    }
    
}
