/*
 * A serializable edge from startState to endState, guarded by a polymorphic list of conditions.
 * ShouldTransition is true only when the list exists and every condition passes; an empty list
 * gives true.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;

namespace RenteVio.Internal.GameState
{
    [Serializable]
    public sealed class StateTransition
    {
        public State startState;
        public State endState;

        public bool ShouldTransition => transitionConditions != null && transitionConditions.TrueForAll(compare => compare.CheckCondition());

        /// <summary>
        /// List of all the conditions for the transition to happen.
        /// </summary>
        [SerializeReference]
        public List<IStateMachineTransitionCompare> transitionConditions;

        public void Initialize()
        {
            // Nulls are removed first so the Initialize calls here, and later condition checks,
            // never reach an empty SerializeReference slot.
            transitionConditions?.RemoveAll(compare => compare == null);
            transitionConditions?.ForEach(compare => compare.Initialize());
        }
    }
}
