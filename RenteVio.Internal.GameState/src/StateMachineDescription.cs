/*
 * Stores a state machine as an asset: a list of transitions plus a starting state. The set of
 * states is derived from the ends of the transitions. At runtime, StateMachineManager assigns a
 * runner to it, and StartTransition forwards to that runner, so the runner must be set before
 * StartTransition is called.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace RenteVio.Internal.GameState
{
    [CreateAssetMenu(menuName = "RenteVio/GameState/StateMachine")]
    public class StateMachineDescription : ScriptableObject, IStateMachineDescription
    {
        /// <summary>
        /// Private and not marked SerializeField, so Unity does not save it with the asset. It
        /// exists only at runtime.
        /// </summary>
        private StateMachineRunner _currentRunner;
        public StateMachineRunner Runner { get => _currentRunner; set => _currentRunner = value; }

        public string Name => name;
        /// <summary>
        /// FormerlySerializedAs keeps data that was saved under the old field names "States" and
        /// "InitialState".
        /// </summary>
        [FormerlySerializedAs("States")] [SerializeField]
        private List<StateTransition> _stateTransitions;
        [FormerlySerializedAs("InitialState")] [SerializeField] 
        private State _startingState;
        
        /// <summary>
        /// A new set is built on every read from both ends of each transition, and duplicates
        /// collapse. For example, A→B and B→C yield {A, B, C}. A state that appears in no
        /// transition is left out.
        /// </summary>
        public HashSet<IStateBehaviour> States
        {
            get
            {
                HashSet<IStateBehaviour> states = new HashSet<IStateBehaviour>();
                foreach (StateTransition transition in _stateTransitions)
                {
                    states.Add(transition.startState);
                    states.Add(transition.endState);
                }

                return states;
            }
        }

        public List<StateTransition> StateTransitions => _stateTransitions;
        
        public IStateBehaviour StartingState => _startingState;

        public void StartTransition(State newState)
        {
            _currentRunner.StartTransition(newState);
        }
    }
}
