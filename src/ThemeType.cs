using UnityEngine;
using System.Linq;

/// <summary>
/// This is a data-holding asset for a collection of PictureType.Data types.
/// It is used to build and display an image in a parallax-style background.
/// </summary>
public class ThemeType : ScriptableObject
{
    /// <summary>
    /// Prefab for a parent container for all our backgrounds.
    /// This object is never directly accessed.  It is queried for
    /// components to create the elements seen in the scene.
    /// </summary>
    public Theme backgroundPrototype;

    /// <summary>
    /// Picture elements that will get placed in the background.
    /// </summary>
    [System.Serializable]
    public class ParallaxBackgroundData
    {
        public PictureType.Data picture;
        public bool isXClamped;  // clamp X position between view/source width difference
        public bool isYClamped;  // clamp Y position between view/source width difference
        /// <summary>
        /// Layer name for this one element, held separately from the theme-wide backgroundLayer.
        /// </summary>
        public string layer;
    }

    /// <summary>
    /// Image composition for building the background scene.
    /// </summary>
    public ParallaxBackgroundData[] backgrounds;

    /// <summary>
    /// Theme backgrounds layer.
    /// </summary>
    public string backgroundLayer = GameLayer.Foreground;

    /// <summary>
    /// Image to be displayed while the game assets are still loading.
    /// </summary>
    public Texture2D splashImage = null;

    /// <summary>
    /// Prefab that contains a group of objects that will never change.
    /// This is separate from the Background.backgrounds collection because
    /// it might be easier to build such a prefab in a 3D editing application
    /// than to create it with our 2D assets. Similarly, it is easier for artists
    /// to work with meshes instead of Unity terrain.
    /// </summary>
    public GameObject rideBackground = null;

    /// <summary>
    /// Provide information for fog settings.
    /// Values are used in scene if ride background does not set fog.
    /// RidePieceData can provide other fog values at RidePiece instantiate time.
    /// </summary>
    [System.Serializable]
    public class FogSettings
    {
        /// <summary>
        /// Defaults to false, so a new FogSettings has fog off even though its distances are set.
        /// </summary>
        public bool enabled;

        /// <summary>
        /// The defaults leave a 20-unit band, from 450 to 470, between fog start and end.
        /// </summary>
        public float startDistance = 450.0f;
        public float endDistance = 470.0f;
    }

    /// <summary>
    /// Fog settings.
    /// </summary>
    public FogSettings rideFogSettings;

    /// <summary>
    /// Prefab that contains all start/finish pieces.
    /// The Ride script will start/finish, using the first set in the
    /// collection and then cycling through the rest to create a more
    /// randomized gameplay experience.
    /// </summary>
    public Ride ridePrototype;

    /// <summary>
    /// Serializable so each entry of ridePieceTypes can be edited inline in the theme asset.
    /// </summary>
    [System.Serializable]
    public class RidePieceData
    {
        public GameObject piece;
        public AnimationClip cameraAnimation;

        public bool overrideFogSettings;
        public bool isSingle;		// used at random initial ride

        /// <summary>
        /// Each piece holds its own FogSettings, starting from the same 450 and 470 defaults.
        /// </summary>
        public FogSettings fogSettings;
    }

    /// <summary>
    /// Prefabs for pieces of terrain that can go in the middle of the ride.
    /// These pieces all should be the same width.
    /// The Ride script will use these pieces to build a random ride that
    /// matches the duration of the run while trying to not repeat the same
    /// piece back to back.  It will keep track of the last N number pieces
    /// that it created and only choose pieces that aren't recently used.
    /// The size of N will be set in the Ride script's Inspector.
    /// </summary>
    public RidePieceData[] ridePieceTypes;

    /// <summary>
    /// Theme ride layer.
    /// </summary>
    public string rideLayer = GameLayer.ThreeDimensional;

    /// <summary>
    /// A multiplier used to adjust the scale of ride enemies.
    /// </summary>
    public float rideEnemyScaleFactor = 1.0f;

    /// <summary>
    /// Adjusts the vertical offset of the playfield viewport when
    /// this theme is being used. Values less than 0.0f will cause
    /// the playfield viewport to move down off vertical center.
    /// </summary>
    public float rideViewportVerticalOffset = 0.0f;
	
    /// <summary>
    /// Prefab that contains all of the playfield assets/visuals.
    /// This asset will be instantiate and placed in the bottom half
    /// of the screen when play is about to begin.
    /// </summary>
    public PictureType playfieldBackground = null;

    /// <summary>
    /// Theme playfield background layer.
    /// </summary>
    public string playfieldBackgroundLayer = GameLayer.PlayfieldBackground;

    /// <summary>
    /// Playfield border visuals.
    /// </summary>
    public PictureType playfieldBorders = null;

    /// <summary>
    /// Theme playfield border layer.
    /// </summary>
    public string playfieldBordersLayer = GameLayer.PlayfieldBackground;

    /// <summary>
    /// Playfield top gradient visuals (the dark area that bleeds into the image area, above it)
    /// This is the only member of the theme data not visible during the title view
    /// </summary>
    public PictureType playFieldTopGradient = null;

    /// <summary>
    /// Playfield top gradient background layer.
    /// </summary>
    public string playFieldTopGradientLayer = GameLayer.PlayfieldBackground;

    /// <summary>
    /// How much of the view height the top gradient will overlap once the scene is built
    /// </summary>
    public float playFieldTopGradientHeightFactor;

    /// <summary>
    /// This Rect describes a cutout area between the playfield visuals and
    /// the background image by determining where the borders should stop.
    /// Currenty, this allows the artists to separate the sky visuals
    /// from the boundaries between the playfield and the individual level
    /// background image.
    /// </summary>
    public Rect playfieldBorderCutout = new Rect(
        0.0f,  // X
        0.0f,  // Y
        1.0f,  // Width
        1.0f   // Height
    );

    /// <summary>
    /// Prefabs of a group of background tiles that can be placed
    /// in the playfield when the 3D background ride isn't visible.
    /// </summary>
    public GameObject[] backgroundFillTiles = null;

    /// <summary>
    /// A percentage factor that will adjust how much padding is
    /// placed around the background tile prefabs when they are
    /// being placed in the playfield.  Some artists prefer to have
    /// no padding between tiles (value: 1.0f) while others like
    /// having a little space (values less than 1.0f).
    /// Experiment with different values to determine what
    /// looks best for your theme.
    /// </summary>
    public float backgroundFillPaddingFactor = 1.0f;

    /// <summary>
    /// Whether fog is enabled for this theme.
    /// </summary>
    public bool fogEnabled;

    /// <summary>
    /// An audio track that accompanies the particular theme that is selected.
    /// </summary>
    public AudioClipWithProperties audioClipTheme = null;
}
