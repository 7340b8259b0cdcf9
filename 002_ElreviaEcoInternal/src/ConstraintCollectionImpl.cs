/*
 * Presents a named model-element collection as a constraint collection: items fetched by index or
 * by name are cast to IConstraint, and enumeration, copying, count and sync members pass through
 * to the base.
 */
using System;
using System.Collections.Generic;
using Elrevia.Eco.UmlRt;
using System.ComponentModel;

namespace Elrevia.Eco.Internal {
	public sealed class ConstraintCollectionImpl : ModelElementNamedCollectionBase, IConstraintCollection {
	  new public IConstraint this[int Index] {
	    get { return (IConstraint)(BaseGetItem(Index)); }
	  }

		private static IConstraintCollection C_Empty;
		new public IConstraint GetItemByName(string Name) {
			return (IConstraint)(BaseGetItemByName(Name));
		}
        static ConstraintCollectionImpl() {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
          // Built after BoldSystemRT's class constructor has been forced to run, and Empty hands
          // this one instance to every caller.
          C_Empty = new ConstraintCollectionImpl();
        }
	[Browsable(false)]
	public static IConstraintCollection Empty {
			get { return C_Empty; }
	}
		new public System.Collections.IEnumerator GetEnumerator() {
			return base.GetEnumerator();
		}
		new public void CopyTo(Array arr, int index) {
			base.CopyTo(arr, index);
		}
		new public int Count {
			get { return base.Count; }
		}
		new public object SyncRoot {
			get { return base.SyncRoot; }
		}
		new public bool IsSynchronized {
			get { return base.IsSynchronized; }
		}
	}
}
