using UnityEngine;

namespace RenteVio.Internal.DataBank
{
	/// <summary>
	/// Listens to an event while enabled and passes each raised value on as T.
	/// </summary>
	public abstract class BasicEventListenerBase<T, TEvent> : MonoBehaviour where TEvent : Event
	{
		public TEvent listenedEvent;

		void OnEnable()
		{
			listenedEvent.onRaise += OnRaise;
		}

		void OnDisable()
		{
			listenedEvent.onRaise -= OnRaise;
		}

		void OnRaise(object value)
		{
			OnRaiseEvents((T)value);
		}

		protected abstract void OnRaiseEvents(T value);
	}
}
