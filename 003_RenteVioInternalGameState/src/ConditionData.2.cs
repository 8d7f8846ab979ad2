namespace RenteVio.Internal.GameState
{
    /// <inheritdoc />
    public abstract class ConditionData : IStateMachineTransitionCompare {

        /// <inheritdoc />
        public abstract bool Value { get; }

        /// <inheritdoc />
        public abstract void Initialize();
    }
}
