using System.Collections.Generic;

namespace RenteVio.Internal.GameState {
    /// <summary>
    /// Interface that describes an State Machine attached to an object
    /// </summary>
    public interface IStateMachineDescription {
        /// <summary>
        /// Name of the state machine
        /// </summary>
        string Name { get; }
        
        /// <summary>
        /// Object holding all states of an state machine
        /// </summary>
        HashSet<IStateBehaviour> States { get; }
        
        /// <summary>
        /// List of transitions between states 
        /// </summary>
        List<StateTransition> StateTransitions { get; }
        
        /// <summary>
        /// When the machine starts, which state is going to be active
        /// </summary>
        IStateBehaviour StartingState { get; }
    }
}
