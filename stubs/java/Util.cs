// Stand-in for the framework's java.util compatibility layer (not part of the game).
using System;
using System.Collections;
using System.Collections.Generic;

namespace java.util
{
	/// <summary>Java's Vector: an ordered list.</summary>
	public class Vector<T> : IEnumerable<T>
	{
		private readonly List<T> items_ = new List<T>();

		public int Size() { return items_.Count; }

		/// <summary>Throws when the index is out of range, as Java's does.</summary>
		public T ElementAt(int index) { return items_[index]; }

		public void AddElement(T o) { items_.Add(o); }

		public void Add(T o) { items_.Add(o); }

		public int IndexOf(T o) { return items_.IndexOf(o); }

		public void RemoveAllElements() { items_.Clear(); }

		public bool RemoveElement(T o) { return items_.Remove(o); }

		public void RemoveElementAt(int index) { items_.RemoveAt(index); }

		/// <summary>Java's argument order: the element first, then the index.</summary>
		public void SetElementAt(T o, int index) { items_[index] = o; }

		public IEnumerator<T> GetEnumerator() { return items_.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return items_.GetEnumerator(); }
	}

	/// <summary>The untyped Vector; a Vector&lt;object&gt;, so it survives that cast.</summary>
	public class Vector : Vector<object>
	{
	}

	public static class JTool
	{
		/// <summary>Java's new int[a][b]...: a jagged array of T whose every level is allocated.</summary>
		public static T MakeArray<T>(params int[] dims)
		{
			return (T)(object)Make(typeof(T), dims, 0);
		}

		private static Array Make(Type type, int[] dims, int level)
		{
			Type element = type.GetElementType();
			Array array = Array.CreateInstance(element, dims[level]);
			if (level + 1 < dims.Length && element.IsArray) {
				for (int i = 0; i < dims[level]; i++) {
					array.SetValue(Make(element, dims, level + 1), i);
				}
			}
			return array;
		}
	}
}
