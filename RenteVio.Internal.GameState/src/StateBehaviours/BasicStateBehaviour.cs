/*
 * A state behaviour in which all four lifecycle callbacks do nothing. Its name is the name of its
 * runtime type.
 */
using System;
using RenteVio.Internal.GameState;
using UnityEngine;

namespace RenteVio.Internal.GameState.StateBehaviours
{
    /// <summary>
    /// Serializable so it can be stored inline in a State's SerializeReference behaviour list,
    /// where it is a valid entry that has no effect.
    /// </summary>
    [Serializable]
    public class BasicStateBehaviour : IStateBehaviour
    {
        /// <summary>
        /// Get the name of the state from the state behaviour.
        /// </summary>
        public string Name => GetType().Name;
        
        public void OnUpdateState(IStateBehaviour parentState)
        {
            
        }

        public void OnEnterState(IStateBehaviour parentState)
        {
            
        }

        public void OnExitState(IStateBehaviour parentState)
        {
            
        }

        public void OnFixedUpdate(IStateBehaviour parentState)
        {
            
        }
    }
}
