// Stand-in for the UnityScript runtime's Array (UnityScript.Lang), which no registry serves;
// written from its one caller, Inventory.cs. A growable list that gives back a typed array.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		readonly List<object> items = new List<object>();

		public Array(IEnumerable values)
		{
			foreach (object v in values) items.Add(v);
		}

		public void Add(object value) { items.Add(value); }
		public void RemoveAt(int index) { items.RemoveAt(index); }

		public System.Array ToBuiltin(Type type)
		{
			System.Array result = System.Array.CreateInstance(type, items.Count);
			for (int i = 0; i < items.Count; i++) result.SetValue(items[i], i);
			return result;
		}

		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
	}
}
