using UnityEngine;

public class FTUEOverlay : MonoBehaviour {
	
	public Transform      overlayMaskers;
    
    /// <summary>
    /// The four side widgets frame a focus area; overlayFull is used instead when there is no
    /// target.
    /// </summary>
    public UIWidget       overlayBottom;
    public UIWidget       overlayTop;
    public UIWidget       overlayLeft;
    public UIWidget       overlayRight;
    public UIWidget       overlayFull;

    public UILabel        textLabel;
    public UITexture      image;
    public UIWidget       focusPointer; // Little animation which is pointing on somethink e.g. a Button

    
    [System.Serializable] 
    public class Action {
        /// <summary>
        /// Referenced by mustHaveCompletedId of later actions, and identifies the step in player
        /// data when save is true.
        /// </summary>
        public string           id;
        
        /** 
         * Identifies actions which needs to be completed earlier (not needed to be executed before).
         * If this property isn't correctly set to an completed actions => showing this action 
         * will fail
         */
        public string           mustHaveCompletedId; 
        
        /** 
         * Needed (or not?) stored in the player data after finished? If yes => identify each tutorial step with an id
         */
        public bool             save;
        
        /** 
         * The text of a action. See the TextList-Component for formatting rules
         */
        public LocString        text;
        
        /** 
         * Optional image of the item to display. If non is set there will be no image box shown.
         */
        public Texture2D        image;
        
        /** 
         * A ngui button which gets focused by the action. If those button get pressed, the next Action gets triggered
         * and the currently executing action gets finished.
         * Where multiple actions could be showed (also inactive target buttons), when this button is active the
         * FTUEOverlay will stick to it. If the target button is gone the tutorial progress gets hold on.
         */
	    public UIButton         target;
        
        /** 
         * Highlights the target of the tutorial-action
         */
	    public bool             highlightTarget = true;
        
        /** 
         * Alternative to target: Just get active if the UITexture has a expecified texture
         */
	    public UITexture        textureContainerToCheck;
        /// <summary>
        /// Only used together with textureContainerToCheck; the action becomes active when that
        /// container shows this texture.
        /// </summary>
        public Texture          textureMustEqual; // texture to be equal to the textureContainerToCheck's texture
	    
        /** 
         * Blocks UI-things from being interacted with
         */
        public bool             blockUI = true;
        
	    /// <summary>
	    /// A value of 0 is the field default when nothing is set.
	    /// </summary>
	    public int availableInLevel = 0;
    }
    
    // Singleton
    private static FTUEOverlay instance;
    /// <summary>
    /// Static, so only one action is current at a time; another one trying to run gets
    /// OtherExecuting.
    /// </summary>
    public static Action       currentAction { get; protected set; }

    private void Awake () {
    }

    private void Start () {
    }

	private void ExecuteAction (Action action) {
    }
	
    private void ActionOver () {
    }
    
    private void FocusOnButton (UIButton button) {
    }

    private void OnFocusButtonClicked (GameObject go) {
    }
    
    private void SetFocus (Transform focus) {
    }
    
    private void RemoveFocus () {
    }
    
    /// <summary>
    /// Explicit values pin each status to its int, so reordering members does not change them.
    /// DidExecute is the only success value.
    /// </summary>
    public enum ReturnStatus {
        FocusTargetNotActive      = 0,
        ConditionsNotFulfilled    = 1,
        PreviousNotExecuted       = 2,
        OtherExecuting            = 3,
        AlreadyExecuted           = 4,
        DidExecute                = 5
    }
    
    
    
    
    /// <summary>
    /// Removes the overlay maskers.
    /// </summary>
    private void RemoveOverlayMaskers () {
    }
    
    private void RemoveOverlayMaskersNow () {
	}
	
	
	
    
    
    /// <summary>
    /// Uses the overlay which doesn't have a focus. This is just used when there
    /// is no target and therefore a full overlay is needed
    /// </summary>
    private void UseFullOverlay () {
    }
	
	private void OnFullOverlayClicked (GameObject go) {
    }

    /// <summary>
    /// Removes the full overlay.
    /// </summary>
    private void RemoveFullOverlay () {
    }

    /// <summary>
    /// Removes the overlay masker overlay.
    /// </summary>
    private void RemoveFullOverlayNow () {
    }

}
