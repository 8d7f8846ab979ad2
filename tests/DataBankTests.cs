/*
 * Checks that an enabled Vector3 listener forwards a raised vector both whole and split into its
 * axes. It also checks that after it is disabled, a raise reaches none of its callbacks.
 */
using System.Collections.Generic;
using RenteVio.Internal.DataBank.BasicTypes;
using UnityEngine;
using Xunit;

public class DataBankTests
{
    [Fact]
    public void Vector3ListenerPassesTheRaisedVectorAndItsAxesWhileEnabled()
    {
        List<string> log = new List<string>();
        Vector3Event vectorEvent = new Vector3Event();
        Vector3EventListener listener = new Vector3EventListener
        {
            listenedEvent = vectorEvent,
            OnInvoked = new Vector3UnityEvent(),
            OnInvokedWithX = new FloatUnityEvent(),
            OnInvokedWithY = new FloatUnityEvent(),
            OnInvokedWithZ = new FloatUnityEvent()
        };
        listener.OnInvoked.AddListener(v => log.Add($"{v.x} {v.y} {v.z}"));
        listener.OnInvokedWithX.AddListener(x => log.Add($"x {x}"));
        listener.OnInvokedWithY.AddListener(y => log.Add($"y {y}"));
        listener.OnInvokedWithZ.AddListener(z => log.Add($"z {z}"));

        // SendMessage runs the named Unity message, so OnEnable hooks the listener to vectorEvent
        // before the first raise.
        listener.SendMessage("OnEnable");
        vectorEvent.raise(new Vector3(1f, 2f, 3f));
        listener.SendMessage("OnDisable");
        vectorEvent.raise(new Vector3(4f, 5f, 6f));

        // The whole vector is expected before its three axes. The raise of (4, 5, 6) after
        // OnDisable must add nothing.
        Assert.Equal(new[] { "1 2 3", "x 1", "y 2", "z 3" }, log);
    }
}
