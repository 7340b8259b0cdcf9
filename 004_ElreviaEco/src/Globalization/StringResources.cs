namespace Elrevia.Eco.Globalization
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Resources;

	/// <summary>
	/// Base of the string resource classes: looks a key up in the resources named after the
	/// class, in the class's assembly. Where the assembly holds no text for the key, the key is
	/// returned.
	/// </summary>
	public abstract class StringResources
	{
		private static readonly Hashtable s_Managers = new Hashtable();

		public static string GetString(Type resourceType, string key)
		{
			ResourceManager manager;
			lock (s_Managers)
			{
				manager = (ResourceManager)s_Managers[resourceType];
				if (manager == null)
				{
					manager = new ResourceManager(resourceType.FullName, resourceType.Assembly);
					s_Managers[resourceType] = manager;
				}
			}
			string result = null;
			try
			{
				result = manager.GetString(key);
			}
			catch (MissingManifestResourceException)
			{
			}
			return result ?? key;
		}
	}

	/// <summary>
	/// Looks a key up in the string resources of an object's class.
	/// </summary>
	public sealed class ResManager
	{
		private ResManager()
		{
		}

		public static string GetString(object owner, string key)
		{
			return StringResources.GetString(owner.GetType(), key);
		}
	}

	/// <summary>
	/// A property category whose text is looked up by key in a string resource class.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizableCategoryAttribute : CategoryAttribute
	{
		private readonly Type m_ResourceType;

		public LocalizableCategoryAttribute(Type resourceType, string key) : base(key)
		{
			m_ResourceType = resourceType;
		}

		protected override string GetLocalizedString(string value)
		{
			return StringResources.GetString(m_ResourceType, value);
		}
	}

	/// <summary>
	/// A property description whose text is looked up by key in a string resource class.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizableDescriptionAttribute : DescriptionAttribute
	{
		private readonly Type m_ResourceType;
		private bool m_Replaced;

		public LocalizableDescriptionAttribute(Type resourceType, string key) : base(key)
		{
			m_ResourceType = resourceType;
		}

		public override string Description
		{
			get
			{
				if (!m_Replaced)
				{
					DescriptionValue = StringResources.GetString(m_ResourceType, DescriptionValue);
					m_Replaced = true;
				}
				return DescriptionValue;
			}
		}
	}
}
