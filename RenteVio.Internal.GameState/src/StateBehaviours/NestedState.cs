/*
 * Wraps another State so it runs as a child behaviour inside a parent state. Each callback is
 * forwarded with the received parent, and an unassigned state makes every call a no-op.
 */
using System;
using System.Runtime.InteropServices;
using RenteVio.Internal.GameState;
using JetBrains.Annotations;

namespace RenteVio.Internal.GameState.StateBehaviours
{
	[Serializable]
	public class NestedState : IStateBehaviour
	{
		public State state;
		public string Name => state?.name;

		/// <summary>
		/// [Optional] lets callers omit the argument, which then arrives as null.
		/// </summary>
		public void OnEnterState([Optional]IStateBehaviour parentState)
		{
			state?.OnEnterState(parentState);
		}

		public void OnExitState([Optional]IStateBehaviour parentState)
		{
			state?.OnExitState(parentState);
		}

		public void OnUpdateState([Optional]IStateBehaviour parentState)
		{
			state?.OnUpdateState(parentState);
		}

		public void OnFixedUpdate([Optional]IStateBehaviour parentState)
		{
			state?.OnFixedUpdate(parentState);
		}
	}
}
