namespace Elrevia.Eco.Collections
{
	using System;

	/// <summary>
	/// Handy baseclass for easy Collection implementation.
	/// This is a clone of System.Collections.CollectionBase, renamed.
	/// </summary>
	public abstract class CollectionBase: System.Collections.IList
	{

		/////////////////////////////////////////////////////////////////////
		//
		// Implementation of IList
		//
		/////////////////////////////////////////////////////////////////////

		int System.Collections.IList.Add( Object value ) { return InternalList.Add( value ); }

		/// <summary>
		/// These calls go straight to the list with no hooks, unlike
		/// System.Collections.CollectionBase, so subclasses get no insert or validation
		/// notifications.
		/// </summary>
		void System.Collections.IList.Insert( int index, Object value ) { InternalList.Insert( index, value ); }

		Object System.Collections.IList.this[ int index ]
		{
			get { return InternalList[ index ]; }
			set { InternalList[ index ] = value; }
		}


		/// <summary>Returns true if list contains object specified
		/// </summary>
		/// <param name="value">Object to search for</param>
		/// <returns>True if found, false otherwise</returns>
		public bool Contains( Object value ) { return InternalList.Contains( value ); }

		/// <summary>Clears the array
		/// </summary>
		public void Clear() { InternalList.Clear(); }

		/// <summary>Return the index of the object specified
		/// </summary>
		/// <param name="value">Object to search for</param>
		/// <returns>Index of object (-1 if not found)</returns>
		public int IndexOf( Object value ) { return InternalList.IndexOf( value ); }

		/// <summary>Removes the object from the collection. NOT for user-code.
		/// </summary>
		/// <param name="value">Object to remove</param>
		public void Remove( Object value ) { InternalList.Remove( value ); }


		/// <summary>Removes the object at the specifed index from the collection. NOT for user-code.
		/// </summary>
		/// <param name="index">Index of object to remove</param>
		public void RemoveAt( int index ) { InternalList.RemoveAt( index ); }

		/// <summary>Specifies if collection is readonly. Make this return true in your own implementation to keep it from the outside world.
		/// </summary>
		/// <value>Returns the readoly state of the collection</value>
		public bool IsReadOnly { get { return InternalList.IsReadOnly; } }

		/// <summary>Specifies a fixed size. Default is false.
		/// </summary>
		/// <value>Returns true if collection is fixed size. Override to change.</value>
		public bool IsFixedSize { get { return InternalList.IsFixedSize; } }

		/// <summary>Copies collection to specified array at specified index</summary>
		/// <param name="array">Array to copy collection to</param>
		/// <param name="index">Start index to in array</param>
		public void CopyTo( System.Array array, int index ) { InternalList.CopyTo( array, index ); }

		/// <summary>The number of elements in the Collection</summary>
		public int Count { get { return InternalList.Count; } }

		/// <summary>The object to use when syncronizing</summary>
		public Object SyncRoot { get { return InternalList.SyncRoot; } }

		/// <summary>Specifies if collection is thread safe</summary>
		/// <value>Returns true if the collection is thread safe</value>
		public bool IsSynchronized { get { return InternalList.IsSynchronized; } }

		/// <summary>Returns an enumerator that can be used to iterate through the collections items
		/// </summary>
		/// <returns>Enumerator that can be used to iterate through the collections items</returns>
		public System.Collections.IEnumerator GetEnumerator() { return InternalList.GetEnumerator(); }

		/// <summary>List that stores contents of the collection.
		/// </summary>
		/// <value>Returns the internal list used to store collection contents</value>
		protected System.Collections.ArrayList InternalList { get { return m_InternalList; } }


		/// <summary>List that stores contents of the collection.
		/// </summary>
		private readonly System.Collections.ArrayList m_InternalList = new System.Collections.ArrayList();
	}

	/// <summary>
	/// Items are keyed by GetHashKey, so two elements with the same key cannot both be stored and
	/// enumeration order is not guaranteed.
	/// </summary>
	public abstract class HashBase :
		System.Collections.ICollection
	{

		/// <summary>
		/// Returns true if list contains object specified
		/// </summary>
		/// <param name="value">Object to search for</param>
		/// <returns>True if found, false otherwise</returns>
		public bool Contains( IHashBaseElement value )
		{
			if ( value == null )
			{
				throw new ArgumentNullException( "value" );
			}
			// Checks membership by key only, so a different object with the same key counts as
			// contained.
			return InternalList.Contains( value.GetHashKey() );
		}

		/// <summary>
		/// Clears the array
		/// </summary>
		public void Clear()
		{
			InternalList.Clear();
		}

		/// <summary>
		/// Removes the object from the collection. NOT for user-code.
		/// </summary>
		/// <param name="value">Object to remove</param>
		public void Remove( Object value )
		{
			// Despite the Object parameter, this removes by key. Passing an element object instead
			// of its key removes nothing.
			InternalList.Remove( value );
		}

		/// <summary>
		/// Specifies if collection is readonly. Make this return true in your own implementation to keep it from the outside world.
		/// </summary>
		/// <value>Returns the readoly state of the collection</value>
		public bool IsReadOnly
		{
			get
			{
				return InternalList.IsReadOnly;
			}
		}

		/// <summary>Specifies a fixed size. Default is false.
		/// </summary>
		/// <value>Returns true if collection is fixed size. Override to change.</value>
		public bool IsFixedSize
		{
			get
			{
				return InternalList.IsFixedSize;
			}
		}

		/// <summary>Copies collection to specified array at specified index</summary>
		/// <param name="array">Array to copy collection to</param>
		/// <param name="index">Start index to in array</param>
		public void CopyTo( System.Array array, int index )
		{
			InternalList.Values.CopyTo( array, index );
		}

		/// <summary>The number of elements in the Collection</summary>
		public int Count
		{
			get
			{
				return InternalList.Count;
			}
		}

		/// <summary>The object to use when syncronizing</summary>
		public Object SyncRoot
		{
			get
			{
				return InternalList.SyncRoot;
			}
		}

		/// <summary>
		/// Specifies if collection is thread safe
		/// </summary>
		/// <value>Returns true if the collection is thread safe</value>
		public bool IsSynchronized
		{
			get
			{
				return InternalList.IsSynchronized;
			}
		}

		/// <summary>Returns an enumerator that can be used to iterate through the collections items
		/// </summary>
		/// <returns>Enumerator that can be used to iterate through the collections items</returns>
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Enumerates the values, not the dictionary entries, so consumers can cast each item
			// directly to the element type.
			return InternalList.Values.GetEnumerator();
		}

		protected void InternalAdd( IHashBaseElement value )
		{
			if ( value == null )
			{
				throw new ArgumentNullException( "value" );
			}
			// Hashtable.Add throws ArgumentException on a duplicate key and ArgumentNullException
			// on a null key. ClassCollection relies on this to reject a second class with the same
			// name.
			InternalList.Add( value.GetHashKey(), value );
		}

		protected Object GetByName( string Name )
		{
			// A missing name returns null instead of throwing. A null name throws.
			return InternalList[Name];
		}

		/// <summary>
		/// List that stores contents of the collection.
		/// </summary>
		/// <value>Returns the internal list used to store collection contents</value>
		protected System.Collections.Hashtable InternalList { get { return m_InternalList; } }

		/// <summary>List that stores contents of the collection.
		/// </summary>
		private readonly System.Collections.Hashtable m_InternalList = new System.Collections.Hashtable();
	}

}
