/*
 * Tracks the current state and the transitions that leave it, and advances through them. The
 * constructor initializes every transition, but no state is current until StartTransition is
 * called. Each Update first takes a matching automatic transition, then updates the current state.
 * Each change reports the transition to StateBehaviour, exits the old state, rebuilds the
 * available transition lists, and enters the new one.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RenteVio.Internal.GameState
{
    // No monobehaviour.
    public class StateMachineRunner
    {
        private IStateMachineDescription _stateMachineDescription;
        private IStateBehaviour m_currentState;
        public IStateBehaviour CurrentState => m_currentState;
        
        /// <summary>
        /// These are deferred LINQ queries, replaced on every state change. They re-filter
        /// StateTransitions each time they are enumerated.
        /// </summary>
        private IEnumerable<StateTransition> _availableTransitions;
        private IEnumerable<StateTransition> _availableAutomaticTransitions;
        private IEnumerable<StateTransition> _availableManualTransitions;

        /// <summary>
        /// Initializes every transition; no state is current until a transition is started.
        /// </summary>
        public StateMachineRunner(IStateMachineDescription stateMachineDescription)
        {
            _stateMachineDescription = stateMachineDescription;
            foreach (StateTransition transition in _stateMachineDescription.StateTransitions)
            {
                transition.Initialize();
            }
        }

        /// <summary>
        /// Takes the first transition that starts at newState and enters that transition's
        /// endState, not newState itself. For example, if A→B is listed first, StartTransition(A)
        /// makes B current. If no transition starts at newState, nothing changes.
        /// </summary>
        public void StartTransition(IStateBehaviour newState)
        {
            StateTransition stateTransition = _stateMachineDescription.StateTransitions
                .FirstOrDefault(tr => tr.startState == newState);

            if (stateTransition != null)
            {
                SetCurrentState(stateTransition);
            }
        }

        public IEnumerable<StateTransition> GetAvailableManualTransitions => _availableManualTransitions;

        public void Update()
        {
            CheckAutomaticTransition();
            // The parent is null because this is the top-level state.
            m_currentState?.OnUpdateState(null);
        }
        
        public void FixedUpdate()
        {
            m_currentState?.OnFixedUpdate(null);
        }
        
        private void CheckAutomaticTransition()
        {
            // Candidates already have at least one automatic condition. A candidate qualifies when
            // every automatic condition passes, and its manual conditions are ignored. The first
            // qualifying transition in list order wins.
            StateTransition trans =
                _availableAutomaticTransitions?.FirstOrDefault((tr) => tr.transitionConditions.All(
                    compare => !compare.isAutomatic || compare.isAutomatic && compare.CheckCondition())
                );

            // Break loops.
            if (trans != null && trans.endState == m_currentState)
            {
                // A self-transition such as A→A would otherwise exit and re-enter A on every
                // Update. Returning here also skips any later transition that might match.
                return;
            }
            
            if (trans != null)
            {
                SetCurrentState(trans);
            }
        }

        /// <summary>
        /// Order: exit the old state, swap, rebuild the transition lists, enter the new state. The
        /// lists are rebuilt before the enter, so they already describe the new state while it is
        /// entering.
        /// </summary>
        private void SetCurrentState(IStateBehaviour newState)
        {
            if (m_currentState != null)
            {
                // Notify previous state that it is no longer current.
                m_currentState.OnExitState(null);
            }

            m_currentState = newState;
            
            // States are matched by reference.
            _availableTransitions = _stateMachineDescription.StateTransitions.Where(tr => tr.startState == m_currentState);
            _availableAutomaticTransitions =
                _availableTransitions.Where(tr => tr.transitionConditions.Any(compare => compare.isAutomatic));
            // A transition with an empty condition list counts as manual, because All is true on
            // an empty list. It is never automatic, because Any is false on an empty list.
            _availableManualTransitions =
                _availableTransitions.Where(tr => tr.transitionConditions.All(compare => !compare.isAutomatic));

            if (m_currentState != null)
            {
                // Notify new state that it is current.
                m_currentState.OnEnterState(null);
            }
        }
        
        private void SetCurrentState(StateTransition transition)
        {
            // The transition is reported before the old state exits.
            StateBehaviour.OnTransition(transition);
            SetCurrentState(transition.endState);
        }
    }
}
