/*
 * Creates a StateMachineRunner from the assigned description in Start and registers it on that
 * description. It then drives the runner's Update and FixedUpdate from Unity's frame loop.
 */
using RenteVio.Internal.GameState.StateBehaviours;
using UnityEngine;

namespace RenteVio.Internal.GameState
{
    [AddComponentMenu("RenteVio/GameState/StateMachine Manager", 0)]
    public class StateMachineManager : MonoBehaviour
    {
        private StateMachineRunner _runner;
        public StateMachineRunner Runner => _runner;

        public StateMachineDescription description;

        private void Start()
        {
            _runner = new StateMachineRunner(description);
            // The description's StartTransition forwards to this runner, so this assignment must
            // happen before any such call.
            description.Runner = _runner;

            foreach (IStateBehaviour stateBehaviour in description.States)
            {
                if (stateBehaviour is NestedState nestedState)
                {
                    nestedState.OnEnterState();
                    nestedState.OnUpdateState();
                }
            }
        }

        private void Update()
        {
            // Automatic transitions are checked here before the current state updates.
            _runner.Update();
        }
        
        private void FixedUpdate()
        {
            _runner.FixedUpdate();
        }
    }
}
