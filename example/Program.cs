// The start: builds the scenes as Unity would, plays each job of the game's scripts once and prints
// what came back.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Console.WriteLine("== Fiend inventory progress bar");
        var bar = Scene.ProgressBar(null);
        var tween = bar.GetComponent<TweenWidth>();
        foreach (var fill in new[] { 0.5f, 0.8f })
        {
            bar.fillAmount = fill;
            Console.WriteLine("fillAmount " + fill + ": tween from " + tween.from + " to " + tween.to + " over " + tween.duration + "s");
        }
    }
}
