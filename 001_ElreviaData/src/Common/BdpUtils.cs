using System;
using System.ComponentModel;
using System.Data;
using System.Resources;
using Elrevia.Data.Common;

namespace Elrevia.Data.Common
{
	public class BdpSPParam
	{
		private System.Data.ParameterDirection _ParameterDirection;

		// Basic lifetime methods
		public BdpSPParam(System.Data.ParameterDirection value)
		{
			_ParameterDirection = value;
		}
		public System.Data.ParameterDirection Direction 
		{
			get
			{
				return _ParameterDirection;
			}
			set
			{
				_ParameterDirection = value;
			}
		}
	}

	/// <summary>
	/// The BdpResources class is a wrapper around the ResourceManager class:
	/// it provides a per-class ResourceManager without removing the capability
	/// to visualize the entire set of resources in one single file (even if they
	/// are logically per-class). 
	/// </summary>
	public class BdpResources {		  
		static ResourceManager rm = null;
		// holds all the resources

		static BdpResources() {			
			// Resources are read under the base name BdpResources from this assembly, created once
			// by the static constructor.
			rm = new ResourceManager("BdpResources", typeof(BdpResources).Assembly);
		}

		/// <summary>
		/// Returns null when the key is absent, which the attributes below take as the cue to fall
		/// back.
		/// </summary>
		public static string GetString(string Key) {
			return rm.GetString(Key);
		}

	}

	[AttributeUsage(AttributeTargets.All)]
	public class LocalizableDescriptionAttribute : DescriptionAttribute {
		private bool replaced = false;

		public LocalizableDescriptionAttribute(string description)
			: base(description) 
		{
		}

		public override string Description {
			get {
				// The lookup runs only once; after it DescriptionValue holds the localized text,
				// which must not be used as a key again.
				if (!replaced) {
					string lookup = BdpResources.GetString(DescriptionValue);
					if (lookup != null)
						DescriptionValue = lookup;
					replaced = true;
				}
				return DescriptionValue;
            }        
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public class LocalizableCategoryAttribute : CategoryAttribute {
		private string localizedString;

		public LocalizableCategoryAttribute(string key)
			: base(key) 
		{
		}

		/// <summary>
		/// Tries framework category names first, then this library's resources, then the key
		/// itself; the first result is cached.
		/// </summary>
		protected override string GetLocalizedString(string value) {
			if (localizedString == null)
				localizedString = base.GetLocalizedString(value);
			if (localizedString == null)
				localizedString = BdpResources.GetString(value);
			if (localizedString == null) 
				localizedString = value;    // couldn't find it. Use the value as key
			return localizedString;
		}

	}

}
