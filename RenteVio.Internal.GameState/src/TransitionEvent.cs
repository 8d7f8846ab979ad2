/*
 * Serializable parameterless UnityEvent; the tests use it as a transition listener's callback.
 */
using System;
using UnityEngine.Events;

namespace RenteVio.Internal.GameState
{
    [Serializable]
    public class TransitionEvent : UnityEvent
    {
    }
}
