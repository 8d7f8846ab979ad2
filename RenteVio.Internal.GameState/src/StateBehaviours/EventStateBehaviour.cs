using System;
using RenteVio.Internal.DataBank;
using UnityEngine;
using Event = RenteVio.Internal.DataBank.Event;

namespace RenteVio.Internal.GameState.StateBehaviours
{
    /// <summary>
    /// Maps each lifecycle callback to an optional DataBank Event, raised with a null argument. The
    /// parent state is ignored, and an unassigned event field means that callback does nothing.
    /// </summary>
    [Serializable]
    public class EventStateBehaviour : IStateBehaviour
    {
        /// <summary>
        /// Serialized so the name can be edited in the inspector. The default text is shown until
        /// it is changed.
        /// </summary>
        [SerializeField]
        private string _name = "Default State Name";
        /// <summary>
        /// Get the name of the state from the state behaviour.
        /// </summary>
        public string Name => _name;
        
        public Event onEnter;
        public Event onUpdate;
        public Event onExit;
        public Event onFixedUpdate;

        public void OnUpdateState(IStateBehaviour parentState)
        {
            if(onUpdate != null)
                onUpdate.raise(null);
        }

        public void OnEnterState(IStateBehaviour parentState)
        {
            if (onEnter != null)
                onEnter.raise(null);
        }

        public void OnExitState(IStateBehaviour parentState)
        {
            if (onExit != null)
                onExit.raise(null);
        }

        public void OnFixedUpdate(IStateBehaviour parentState)
        {
            if (onFixedUpdate != null)
                onFixedUpdate.raise(null);
        }
    }
}
