namespace RenteVio.Internal.GameState
{
    /// <inheritdoc />
    public abstract class ConditionData : IStateMachineTransitionCompare {

        /// <inheritdoc />
        public abstract bool Value { get; }

        /// <inheritdoc />
        public abstract void Initialize();

        /// <inheritdoc />
        public abstract bool isAutomatic { get; }

        /// <inheritdoc />
        public abstract bool CheckCondition();
    }
}
