/*
 * Checks that setting fillAmount, or calling TweenFillAmount, aims a width tween at that share of
 * the bar's maximum width and restarts it.
 */
using UnityEngine;
using Xunit;

// The scenes share static state (Level.instance, Data.currentLevel, User.CurrentPlayer), as one Unity player would
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ProgressBarTests
{
    [Fact]
    public void FillAmountTweensTheWidthTowardTheShareOfMaxWidth()
    {
        var bar = Scene.ProgressBar(null);
        var tween = bar.GetComponent<TweenWidth>();
        // Disabled first, so the assertion at the end shows that setting the fill re-enables it.
        tween.enabled = false;

        bar.fillAmount = 0.5f;

        Assert.Equal(40, tween.from);
        // The expected values imply a maximum width of 200: 0.5 × 200 = 100.
        Assert.Equal(100, tween.to);
        Assert.Equal(0.25f, tween.duration);
        Assert.True(tween.enabled);
    }

    [Fact]
    public void TweenFillAmountActivatesAndResetsTheGivenTween()
    {
        var bar = Scene.ProgressBar(null);
        var tween = Scene.Add<TweenWidth>(null, "other_fill");
        // The tween starts inactive and part-way at 0.7, so the asserts show that the call
        // reactivates it and rewinds it to 0.
        tween.gameObject.SetActive(false);
        tween.tweenFactor = 0.7f;

        bar.TweenFillAmount(0.75f, tween);

        Assert.True(tween.gameObject.activeSelf);
        Assert.Equal(40, tween.from);
        // 0.75 × 200 = 150.
        Assert.Equal(150, tween.to);
        Assert.Equal(0f, tween.tweenFactor);
        Assert.True(tween.enabled);
    }
}
