/*
 * Typed view over a named collection of parameters. Indexed and by-name lookups cast the untyped
 * results of the base collection to IParameter, and the ICollection members forward unchanged to
 * the base class.
 */
using System;
using System.Collections.Generic;
using Elrevia.Delphi;

using Elrevia.Eco.UmlRt;


namespace Elrevia.Eco.Internal
{
	[Delphi.TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
	public class ParameterCollection : ModelElementNamedCollectionBase, IParameterCollection
	{
		IParameter global::Elrevia.Eco.UmlRt.IParameterCollection.this[int Index] { get { return get_Item(Index); } }
		public new IParameter get_Item (int Index)
		{
			// The cast throws InvalidCastException if the stored element is not an IParameter;
			// index checks are left to BaseGetItem.
			IParameter result = (IParameter)this.BaseGetItem(Index);
			return result;
		}

		public new IParameter GetItemByName (string Name)
		{
			// If BaseGetItemByName returns null, the cast passes it through, so the caller gets
			// null rather than an exception.
			IParameter result = (IParameter)this.BaseGetItemByName(Name);
			return result;
		}

static ParameterCollection()
{
global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
}
		#region Inherited methodss

		/// <summary>
		/// The members below forward the enumeration and ICollection members to the base class.
		/// </summary>
		public new System.Collections.IEnumerator GetEnumerator ()
		{
			System.Collections.IEnumerator result = base.GetEnumerator();
			return result;
		}

		public new void CopyTo (Array arr, int index)
		{
			base.CopyTo(arr, index);
		}

		int global::System.Collections.ICollection.Count { get { return get_Count(); } }
		public new int get_Count ()
		{
			int result = base.Count;
			return result;
		}

		object global::System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } }
		public new object get_SyncRoot ()
		{
			object result = base.SyncRoot;
			return result;
		}

		bool global::System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
		public new bool get_IsSynchronized ()
		{
			bool result = base.IsSynchronized;
			return result;
		}
		#endregion Inherited methodss
	}
}
