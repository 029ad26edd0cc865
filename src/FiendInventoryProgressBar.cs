/*
 * Tweens its sprite's width toward a fraction of maxWidth, using either its own TweenWidth
 * component or one passed in.
 */
using System.Linq;
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(UISprite))]
public class FiendInventoryProgressBar : MonoBehaviour
{
    public float fillAmount
    {
        set
        {
            // With maxWidth 200 and value 0.333, the width is truncated to 66 and tweened over
            // 0.25 seconds.
            var barWidth = (int)(maxWidth * value);

			GetComponent<TweenWidth>().from = GetComponent<UISprite>().width;
			GetComponent<TweenWidth>().to = barWidth;
			GetComponent<TweenWidth>().duration = 0.25f;
			GetComponent<TweenWidth>().PlayForward();
        }
    }
    
    public int maxWidth;
    
    public void TweenFillAmount(float target, TweenWidth tween)
    {
		tween.enabled = false;
		tween.gameObject.SetActive(true);
		tween.from = GetComponent<UISprite>().width;
		tween.to = (int)(maxWidth * target);
		tween.ResetToBeginning();
		tween.enabled = true;
    }
}
