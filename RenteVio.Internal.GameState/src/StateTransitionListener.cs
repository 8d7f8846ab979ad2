/*
 * While enabled, listens to StateBehaviour.onTransition and invokes onTransition when a
 * transition's start and end match the configured states. Matching compares only those two states.
 * stateMachine plays no part in the filter, so any transition with the same two states fires it.
 */
using UnityEngine;

namespace RenteVio.Internal.GameState
{
    [AddComponentMenu("RenteVio/GameState/State Transition Listener", 1)]
    public class StateTransitionListener : MonoBehaviour
    {
        public StateMachineDescription stateMachine;
        public State startState;
        public State endState;
        public TransitionEvent onTransition;
        

        void OnEnable()
        {
            StateBehaviour.onTransition += OnTransitionEvent;
        }

        // Event sent by StateMachineRunner.cs when transition has occured.
        void OnTransitionEvent(StateTransition transition)
        {
            if (transition.startState == startState && transition.endState == endState)
            {
                onTransition.Invoke();
            }
        }

        void OnDisable()
        {
            StateBehaviour.onTransition -= OnTransitionEvent;
        }
    }
}
