using System;
using System.Collections;
using System.ComponentModel;

namespace BriviNix.ElementsEx.Design
{
	/// <summary>
	/// Offers the registered display modes as a list in the property grid.
	/// </summary>
	public class LedDisplayModeConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList names = new ArrayList(LedLabel.DisplayModes.Keys);
			names.Sort();
			return new StandardValuesCollection(names);
		}
	}

	/// <summary>
	/// Shows a LedSegment's style and size as child rows in the property grid.
	/// </summary>
	public class LedSegmentConverter : ExpandableObjectConverter
	{
	}
}
