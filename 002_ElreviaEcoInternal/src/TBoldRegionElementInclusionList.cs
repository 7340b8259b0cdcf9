/*
 * An ArrayList whose indexer reads items back as TBoldRegionElementInclusion.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;
namespace Elrevia.Eco.Internal
{
	[Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldRegionDefinitions")]
	public class TBoldRegionElementInclusionList : System.Collections.ArrayList
	{
		private TBoldRegionElementInclusion GetItem(Int32 i)
		{
			TBoldRegionElementInclusion result;
			// The cast happens on read, so an item of another type throws InvalidCastException
			// here rather than when it was added.
			result = (TBoldRegionElementInclusion)base[i];
			return result;
		}
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[System.ComponentModel.Browsable(false)]
		public new TBoldRegionElementInclusion this[Int32 i]
		{
			get
			{
				TBoldRegionElementInclusion result = default(TBoldRegionElementInclusion);
				result = GetItem(i);
				return result;
			}
		}
		static TBoldRegionElementInclusionList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldRegionDefinitions).TypeHandle);
		}
		public TBoldRegionElementInclusionList() : base()
		{
		}
		public TBoldRegionElementInclusionList(Int32 capacity) : base(capacity)
		{
		}
		public TBoldRegionElementInclusionList(System.Collections.ICollection c) : base(c)
		{
		}
	}
}
