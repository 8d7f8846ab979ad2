using System.Runtime.InteropServices;

namespace RenteVio.Internal.GameState
{
    /// <summary>
    /// An state should extend this interface if it needs of some or all
    /// update functions
    /// </summary>
    public interface IStateBehaviour {
        /// <summary>
        /// Name of the state
        /// </summary>
        string Name { get; }
        
        /// <summary>
        /// Called when the state enters
        /// </summary>
        void OnEnterState([Optional]IStateBehaviour parentState);
        
        /// <summary>
        /// Called when the state exits
        /// </summary>
        void OnExitState([Optional]IStateBehaviour parentState);
        
        /// <summary>
        /// Called on MonoBehaviour "Update(...)" period while the
        /// state is active
        /// </summary>
        void OnUpdateState([Optional]IStateBehaviour parentState);
        
        /// <summary>
        /// Called on MonoBehaviour "FixedUpdate(...)" period while the
        /// state is active
        /// </summary>
        void OnFixedUpdate([Optional]IStateBehaviour parentState);
    }
}
