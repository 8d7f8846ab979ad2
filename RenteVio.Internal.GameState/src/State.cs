/*
 * A state stored as an asset that relays each lifecycle call in two steps. It first reports the
 * call to the static StateBehaviour hub, passing itself and its parent. It then forwards the call
 * to every entry in stateBehaviours, passing itself as their parent. Null entries in that list are
 * skipped.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;

namespace RenteVio.Internal.GameState
{
    [CreateAssetMenu(menuName = "RenteVio/GameState/State")]
    public class State : ScriptableObject, IStateBehaviour
    {
        /// <summary>
        /// Get the name of the state from the state behaviour.
        /// </summary>
        public string Name => name;

        public void OnEnterState(IStateBehaviour parentState)
        {
            // The hub is notified before the child behaviours, so anything driven by the hub sees
            // the enter before the children run their own enter logic.
            StateBehaviour.OnEnterState(this, parentState);
            foreach (IStateBehaviour stateBehaviour in stateBehaviours)
            {
                stateBehaviour?.OnEnterState(this);
            }
        }

        public void OnExitState(IStateBehaviour parentState)
        {
            StateBehaviour.OnExitState(this, parentState);
            foreach (IStateBehaviour stateBehaviour in stateBehaviours)
            {
                stateBehaviour?.OnExitState(this);
            }
        }

        public void OnUpdateState(IStateBehaviour parentState)
        {
            StateBehaviour.OnUpdateState(this, parentState);
            foreach (IStateBehaviour stateBehaviour in stateBehaviours)
            {
                stateBehaviour?.OnUpdateState(this);
            }
        }

        public void OnFixedUpdate(IStateBehaviour parentState)
        {
            StateBehaviour.OnFixedUpdateState(this, parentState);
            foreach (IStateBehaviour stateBehaviour in stateBehaviours)
            {
                stateBehaviour?.OnFixedUpdate(this);
            }
        }
        
        /// <summary>
        /// SerializeReference lets this one list store different IStateBehaviour implementations
        /// inline, such as EventStateBehaviour, NestedState or BasicStateBehaviour.
        /// </summary>
        [SerializeReference]
        public List<IStateBehaviour> stateBehaviours;
    }
}
