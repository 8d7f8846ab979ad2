using UnityEngine;

namespace RenteVio.Internal.GameState
{
    /// <summary>
    /// A transition may have conditions that are evaluated to know
    /// if they have been fulfilled.
    /// Every object managing a condition evaluation by inspector
    /// will comply with this definition.
    /// </summary>
    public interface IStateMachineTransitionCompare {
        /// <summary>
        /// Values that condition holds, depending on type
        /// of evaluations it does
        /// </summary>
        bool Value { get; }
        
        /// <summary>
        /// To be called at the very beginning to initialize component
        /// if needed
        /// </summary>
        void Initialize();

        /// <summary>
        /// An automatic condition lets the runner take the transition by itself
        /// once it passes
        /// </summary>
        bool isAutomatic { get; }

        /// <summary>
        /// Evaluates the condition
        /// </summary>
        bool CheckCondition();
    }
}
