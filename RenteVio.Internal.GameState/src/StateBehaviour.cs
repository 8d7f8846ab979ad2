using System;

namespace RenteVio.Internal.GameState
{
    /// <summary>
    /// Static hub that the states raise their hooks through and the listeners subscribe to.
    /// </summary>
    public static class StateBehaviour
    {
        /// <summary>
        /// The state entered last; exiting leaves it as it is, so exit listeners still see the exiting state.
        /// </summary>
        public static State CurrentState { get; private set; }

        public static event Action onEnterState;
        public static event Action onExitState;
        public static event Action onUpdateState;
        public static event Action onFixedUpdateState;
        public static event Action<StateTransition> onTransition;

        public static void OnEnterState(State state, IStateBehaviour parentState)
        {
            CurrentState = state;
            onEnterState?.Invoke();
        }

        public static void OnExitState(State state, IStateBehaviour parentState)
        {
            onExitState?.Invoke();
        }

        public static void OnUpdateState(State state, IStateBehaviour parentState)
        {
            onUpdateState?.Invoke();
        }

        public static void OnFixedUpdateState(State state, IStateBehaviour parentState)
        {
            onFixedUpdateState?.Invoke();
        }

        public static void OnTransition(StateTransition transition)
        {
            onTransition?.Invoke(transition);
        }
    }
}
