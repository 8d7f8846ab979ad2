/*
 * Tests the utility code: tweens driven by coroutines on a stubbed host, random rotation on
 * enable, a drag threshold taken from screen DPI, and a reorderable array with shallow cloning.
 * The tests set static engine values such as Time.deltaTime and Screen.dpi, which the utilities
 * read.
 */
using System.Collections.Generic;
using System.Linq;
using RenteVio.Internal.Utilities;
using RenteVio.Internal.Utilities.Components;
using RenteVio.Internal.Utilities.ReorderableList;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class UtilitiesTests
{
    class Items : ReorderableArray<object>
    {
    }

    [Fact]
    public void TweensReportEachFrameAndTheEnd()
    {
        MonoBehaviour host = new MonoBehaviour();
        List<string> log = new List<string>();
        // With a delta of 0.25 and a duration of 1, every tween takes four steps: t = 0.25, 0.5,
        // 0.75 and 1.
        Time.deltaTime = 0.25f;

        host.StartCoroutine(Tween.FloatTween(0f, 10f, 1f, v => log.Add($"f {v}"), v => log.Add($"f end {v}")));
        // Going from 0 to 3 gives 0.75, 1.5, 2.25 and 3, which the expected log shows as 1, 2, 2
        // and 3.
        host.StartCoroutine(Tween.IntTween(0, 3, 1f, v => log.Add($"i {v}"), v => log.Add($"i end {v}")));
        host.StartCoroutine(Tween.Vector2Tween(new Vector2(0f, 0f), new Vector2(4f, 8f), 1f,
            v => log.Add($"v {v.x} {v.y}"), v => log.Add($"v end {v.x} {v.y}")));
        AnimationCurve overshoot = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 1.2f), new Keyframe(1f, 1f));
        // With the stub's linear curve the multipliers are 0.6, 1.2, 1.1 and 1. Times 10 these
        // give 6, 12, 11 and 10, so the position overshoots the end. Rounding to three places
        // hides float error in the log.
        host.StartCoroutine(Tween.Vector3TweenCurveMultiply(new Vector3(0f, 0f, 0f), new Vector3(10f, 0f, 0f), 1f, overshoot,
            v => log.Add($"c {System.MathF.Round(v.x, 3)}"), v => log.Add($"c end {v.x}")));
        // A zero duration is expected to skip every step and report only the end value.
        host.StartCoroutine(Tween.FloatTween(0f, 10f, 0f, v => log.Add($"zero {v}"), v => log.Add($"zero end {v}")));

        // The expected log lists each tween in full before the next one, in the order they were
        // started.
        Assert.Equal(new[]
        {
            "f 2.5", "f 5", "f 7.5", "f 10", "f end 10",
            "i 1", "i 2", "i 2", "i 3", "i end 3",
            "v 1 2", "v 2 4", "v 3 6", "v 4 8", "v end 4 8",
            "c 6", "c 12", "c 11", "c 10", "c end 10",
            "zero end 10"
        }, log);
    }

    [Fact]
    public void RandomRotationDrawsWithinMinAndMaxOnEveryEnable()
    {
        RandomRotation rotation = new RandomRotation();
        // With min equal to max, the random draw has only one possible result.
        Engine.Serialize(rotation, "minRandomRotation", new Vector3(10f, 20f, 30f));
        Engine.Serialize(rotation, "maxRandomRotation", new Vector3(10f, 20f, 30f));
        rotation.SendMessage("OnEnable");
        Assert.Equal(Quaternion.Euler(new Vector3(10f, 20f, 30f)), rotation.transform.rotation);

        // A second OnEnable with new bounds must draw again rather than keep the first rotation.
        Engine.Serialize(rotation, "minRandomRotation", new Vector3(40f, 50f, 60f));
        Engine.Serialize(rotation, "maxRandomRotation", new Vector3(40f, 50f, 60f));
        rotation.SendMessage("OnEnable");
        Assert.Equal(Quaternion.Euler(new Vector3(40f, 50f, 60f)), rotation.transform.rotation);
    }

    [Fact]
    public void DragThresholdIsATenthOfTheDpi()
    {
        EventSystem.current = new EventSystem();
        Screen.dpi = 320f;
        new DragThresholdUtil().SendMessage("Start");
        // 320 dpi divided by 10 gives 32 pixels.
        Assert.Equal(32, EventSystem.current.pixelDragThreshold);
    }

    [Fact]
    public void ReorderableArrayKeepsOrderAndClonesShallowly()
    {
        object a = new object(), b = new object(), c = new object();
        Items items = new Items { a, b };
        // Inserting at index 1 puts c between a and b.
        items.Insert(1, c);
        Assert.Equal(new[] { a, c, b }, items.ToArray());
        items.Remove(a);
        // Removing a leaves c, b, so index 1 is b, which this line replaces with a.
        items[1] = a;
        Assert.Equal(new[] { c, a }, items.ToList());
        Assert.Equal(1, items.IndexOf(a));

        Items clone = Assert.IsType<Items>(items.Clone());
        // Removing from the clone leaves the original unchanged. The clone still holds the same a,
        // not a copy.
        clone.RemoveAt(0);
        Assert.Equal(new[] { c, a }, items.ToArray());
        Assert.Same(a, clone[0]);

        // Copying from null leaves the array empty.
        items.CopyFrom(null);
        Assert.Empty(items);
    }
}
