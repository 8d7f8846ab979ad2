/*
 * Subscribes to the static StateBehaviour lifecycle events only while enabled, and re-raises them
 * as inspector UnityEvents. They are raised only when StateBehaviour.CurrentState equals the
 * assigned state. Subscribing in OnEnable and unsubscribing in OnDisable keeps the static events
 * from calling a disabled or destroyed component.
 */
using UnityEngine;

namespace RenteVio.Internal.GameState
{
    [AddComponentMenu("RenteVio/GameState/State Event Listener", 2)]
	public class StateEventListener : MonoBehaviour
	{
        public State state;
		public UnityEngine.Events.UnityEvent onEnterState;
        public UnityEngine.Events.UnityEvent onExitState;
        public UnityEngine.Events.UnityEvent onUpdateState;
        public UnityEngine.Events.UnityEvent onFixedUpdateState;

		void OnEnable()
        {
           // These handlers take no parameters. Which state the event concerns is therefore read
           // from StateBehaviour.CurrentState when the event fires.
           StateBehaviour.onEnterState += OnEnterState;
           StateBehaviour.onExitState += OnExitState;
           StateBehaviour.onUpdateState += OnUpdateState;
           StateBehaviour.onFixedUpdateState += OnFixedUpdateState;
            
        }

        // Event sent by StateBehaviour.cs when a state is fixed-updated.
        void OnFixedUpdateState()
		{
            // The static events fire for every state. This filter drops the ones that concern
            // other states.
            if(StateBehaviour.CurrentState != state)
                return;

            onFixedUpdateState.Invoke();
        }

        // Event sent by StateBehaviour.cs when a state is updated.
        void OnUpdateState()
        {
            if (StateBehaviour.CurrentState != state)
                return;

            onUpdateState.Invoke();
        }

        // Event sent by StateBehaviour.cs when exit a state.
        void OnExitState()
        {
            // This passes only if CurrentState still equals the leaving state at the moment the
            // exit event is sent.
            if (StateBehaviour.CurrentState != state)
                return;

            onExitState.Invoke();
        }

        // Event sent by StateBehaviour.cs when enters a state.
        void OnEnterState()
        {
            if (StateBehaviour.CurrentState != state)
                return;

            onEnterState.Invoke();
        }

        void OnDisable()
		{
           // Every subscription in OnEnable is removed here. Without that, the static events would
           // keep calling this component after it is disabled or destroyed.
           StateBehaviour.onEnterState -= OnEnterState;
           StateBehaviour.onExitState -= OnExitState;
           StateBehaviour.onUpdateState -= OnUpdateState;
           StateBehaviour.onFixedUpdateState -= OnFixedUpdateState;
        }
	}
}
