// Stand-in for the NGUI user-interface kit: widgets, buttons and tweens keep their values so the game's
// UI scripts can set and read them. Nothing is drawn and tweens do not animate over time.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    public Color color = Color.white;
    public int width;
    public Pivot pivot;
    public virtual Texture mainTexture { get; set; }

    public float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UILabel : UIWidget
{
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

    public string text;
    public Overflow overflowMethod;

    // Lays out the text in NGUI; there is no text renderer here.
    public void UpdateNGUIText() { }
}

public class UITexture : UIWidget { }

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
}

public class EventDelegate
{
    public delegate void Callback();

    private readonly Callback callback;

    public EventDelegate(Callback call) { callback = call; }

    public static void Execute(List<EventDelegate> list)
    {
        // A null list throws here, where NGUI's Execute skips it; the array copy lets a callback
        // change the list while the loop runs.
        foreach (var eventDelegate in list.ToArray())
            eventDelegate.callback();
    }
}

public class UIPanel : MonoBehaviour { }
public class UIGrid : MonoBehaviour { }
public class UIScrollView : MonoBehaviour { }
public class UICenterOnChild : MonoBehaviour { }
public class UIAtlas : MonoBehaviour { }

public class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public float tweenFactor;

    /// <summary>
    /// Only enables the tweener; NGUI's PlayForward also sets the play direction to forward, which
    /// this stub does not track.
    /// </summary>
    public void PlayForward()
    {
        enabled = true;
    }

    public void ResetToBeginning()
    {
        // Always sets the factor to 0 and applies nothing to the target; NGUI picks 1 when playing
        // in reverse and samples the tween there.
        tweenFactor = 0;
    }
}

public class TweenColor : UITweener { public Color from, to; }
public class TweenPosition : UITweener { public Vector3 from, to; }
public class TweenAlpha : UITweener { public float from, to; }
public class TweenWidth : UITweener { public int from, to; }
public class TweenScale : UITweener { public Vector3 from, to; }

public static class NGUIMath
{
    // 0xRRGGBBAA to a colour.
    public static Color HexToColor(uint value)
    {
        return new Color((value >> 24 & 0xFF) / 255f, (value >> 16 & 0xFF) / 255f, (value >> 8 & 0xFF) / 255f, (value & 0xFF) / 255f);
    }
}

public static class NGUITools
{
    public static GameObject FindChildByName(GameObject parent, string name)
    {
        foreach (Transform child in parent.transform)
        {
            if (child.name == name)
                return child.gameObject;
            var found = FindChildByName(child.gameObject, name);
            if (found != null)
                return found;
        }
        return null;
    }
}
