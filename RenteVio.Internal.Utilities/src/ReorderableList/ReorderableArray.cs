/*
 * Wraps a serialized List<T> and forwards each list operation to it, giving subclasses an IList<T>
 * that Unity can serialize and that can be cloned. The class is abstract, so concrete subclasses
 * supply the type that Clone instantiates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RenteVio.Internal.Utilities.ReorderableList
{
	[System.Serializable]
	public abstract class ReorderableArray<T>: System.ICloneable, IList<T>
	{
		[SerializeField]
		private List<T> array = new List<T>();

		public T this[int index] {
			get {
				return array[index];
			}
			set {
				array[index] = value;
			}
		}
		/// <summary>
		/// Same value as Count.
		/// </summary>
		public int Length {
			get {
				return array.Count;
			}
		}
		public bool IsReadOnly {
			get {
				return false;
			}
		}
		public int Count {
			get {
				return array.Count;
			}
		}
		public object Clone()
		{
			// Activator.CreateInstance needs the runtime subclass to have a public parameterless
			// constructor; the copy is shallow, so reference-type elements are shared with this
			// instance.
			var instance = System.Activator.CreateInstance(this.GetType()) as ReorderableArray<T>;
			instance.CopyFrom(this);
			return instance;

		}

		/// <summary>
		/// Replaces the current contents with value's items; a null value just leaves the list
		/// empty.
		/// </summary>
		public void CopyFrom(IEnumerable<T> value)
		{
			array.Clear();
			if (value != null) {
				array.AddRange(value);
			}
		}
		public bool Contains(T value)
		{
			return array.Contains(value);
		}
		public int IndexOf(T value)
		{
			return array.IndexOf(value);
		}
		public void Insert(int index, T item)
		{
			array.Insert(index, item);
		}
		public void RemoveAt(int index)
		{
			array.RemoveAt(index);
		}
		public void Add(T item)
		{
			array.Add(item);
		}
		public void Clear()
		{
			array.Clear();
		}
		public void CopyTo(T[] array, int arrayIndex)
		{
			this.array.CopyTo(array, arrayIndex);
		}
		public bool Remove(T item)
		{
			return array.Remove(item);
		}

		public T[] ToArray() {
			return array.ToArray();
		}

		public IEnumerator<T> GetEnumerator() {
			return array.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
