namespace Elrevia.Eco.ObjectImplementation
{
	using System;
	using System.Collections;

	/// <summary>
	/// A list over the list a model object's multi-valued member holds. Typed list classes of
	/// the model derive from it and add typed members; every call goes to the adaptee.
	/// </summary>
	public class ObjectListAdapter : IList
	{
		private readonly IList m_Adaptee;

		public ObjectListAdapter(IList source)
		{
			m_Adaptee = source;
		}

		protected IList Adaptee
		{
			get { return m_Adaptee; }
		}

		public object this[int index]
		{
			get { return m_Adaptee[index]; }
			set { m_Adaptee[index] = value; }
		}

		public int Add(object value)
		{
			return m_Adaptee.Add(value);
		}

		public void Clear()
		{
			m_Adaptee.Clear();
		}

		public bool Contains(object value)
		{
			return m_Adaptee.Contains(value);
		}

		public int IndexOf(object value)
		{
			return m_Adaptee.IndexOf(value);
		}

		public void Insert(int index, object value)
		{
			m_Adaptee.Insert(index, value);
		}

		public void Remove(object value)
		{
			m_Adaptee.Remove(value);
		}

		public void RemoveAt(int index)
		{
			m_Adaptee.RemoveAt(index);
		}

		public bool IsReadOnly
		{
			get { return m_Adaptee.IsReadOnly; }
		}

		public bool IsFixedSize
		{
			get { return m_Adaptee.IsFixedSize; }
		}

		public int Count
		{
			get { return m_Adaptee.Count; }
		}

		public object SyncRoot
		{
			get { return m_Adaptee.SyncRoot; }
		}

		public bool IsSynchronized
		{
			get { return m_Adaptee.IsSynchronized; }
		}

		public void CopyTo(Array array, int index)
		{
			m_Adaptee.CopyTo(array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return m_Adaptee.GetEnumerator();
		}
	}
}
