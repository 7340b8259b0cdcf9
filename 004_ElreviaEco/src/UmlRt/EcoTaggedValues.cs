/*
 * Reads tagged values off model elements as typed settings. Each definition holds a tag name and,
 * for strings and booleans, a default; its GetValue asks an ITaggedValueCollection for the tag
 * through the shared FindValue, converts the text, and falls back to a default when the collection
 * is null or lacks the tag. UmlTaggedValues and EcoTaggedValues hold one static instance per known
 * tag, so callers write, for example, EcoTaggedValues.Embed.GetValue(taggedValues). Booleans are
 * read only through UmlTaggedValues.AsBool, and enum tags through Enum.TryParse.
 */
namespace Elrevia.Eco.UmlRt
{
	using System;

	/// <summary>
	/// A tagged value the framework reads: its tag, and its value read from a model element's
	/// tagged values, or a default where the element does not carry the tag.
	/// </summary>
	public abstract class TaggedValueDefinition
	{
		/// <summary>
		/// Set once in the constructor and never changed, which lets one instance serve every
		/// caller through the static fields below.
		/// </summary>
		private readonly string m_Tag;

		protected TaggedValueDefinition(string tag)
		{
			m_Tag = tag;
		}

		public string Tag
		{
			get { return m_Tag; }
		}

		/// <summary>
		/// The value the element carries for the tag, or null.
		/// </summary>
		protected string FindValue(ITaggedValueCollection taggedValues)
		{
			// A null collection is treated like one without the tag, so every GetValue then gives
			// its default; a null item from GetItemByTag also counts as a missing tag.
			ITaggedValue taggedValue = taggedValues == null ? null : taggedValues.GetItemByTag(m_Tag);
			// The text is passed on untrimmed; the string reader returns it as is, while the bool,
			// enum and persistence readers trim before comparing.
			return taggedValue == null ? null : taggedValue.Value;
		}
	}

	public sealed class StringTaggedValueDefinition : TaggedValueDefinition
	{
		private readonly string m_Default;

		public StringTaggedValueDefinition(string tag, string defaultValue) : base(tag)
		{
			m_Default = defaultValue;
		}

		public string GetValue(ITaggedValueCollection taggedValues)
		{
			// Uses the default given at construction; the overload below lets a caller supply
			// another one for a single read.
			return GetValue(taggedValues, m_Default);
		}

		public string GetValue(ITaggedValueCollection taggedValues, string defaultValue)
		{
			// Only a missing tag falls back: a tag present with an empty value returns the empty
			// string, not the default.
			return FindValue(taggedValues) ?? defaultValue;
		}
	}

	public sealed class BoolTaggedValueDefinition : TaggedValueDefinition
	{
		private readonly bool m_Default;

		public BoolTaggedValueDefinition(string tag, bool defaultValue) : base(tag)
		{
			m_Default = defaultValue;
		}

		public bool GetValue(ITaggedValueCollection taggedValues)
		{
			return GetValue(taggedValues, m_Default);
		}

		public bool GetValue(ITaggedValueCollection taggedValues, bool defaultValue)
		{
			string value = FindValue(taggedValues);
			// A present tag overrides the default either way: for Embed, whose default is true, a
			// value of "yes" or "1" reads as false, because only "True" in any case counts.
			return value == null ? defaultValue : UmlTaggedValues.AsBool(value);
		}
	}

	/// <summary>
	/// A tagged value holding the name of a member of the enum T; a name the enum lacks gives
	/// the default.
	/// </summary>
	public sealed class EnumTaggedValueDefinition<T> : TaggedValueDefinition where T : struct
	{
		public EnumTaggedValueDefinition(string tag) : base(tag)
		{
		}

		public T GetValue(ITaggedValueCollection taggedValues)
		{
			// default(T) is the enum's zero value, which need not be a named member.
			return GetValue(taggedValues, default(T));
		}

		public T GetValue(ITaggedValueCollection taggedValues, T defaultValue)
		{
			T result;
			string value = FindValue(taggedValues);
			// Matching ignores case and surrounding spaces, so " value " parses into a member
			// named Value; a missing tag, or text TryParse rejects, gives defaultValue.
			return value != null && Enum.TryParse(value.Trim(), true, out result) ? result : defaultValue;
		}
	}

	/// <summary>
	/// The UML persistence tag: an element is persistent unless it is marked transient.
	/// </summary>
	public sealed class PersistenceTaggedValueDefinition : TaggedValueDefinition
	{
		public PersistenceTaggedValueDefinition(string tag) : base(tag)
		{
		}

		public bool GetIsPersistent(ITaggedValueCollection taggedValues)
		{
			string value = FindValue(taggedValues);
			// Only the word transient, trimmed and in any case, makes the element non-persistent;
			// a missing tag or any other text, "persistent" or a misspelling alike, leaves it
			// persistent.
			return value == null || string.Compare(value.Trim(), "transient", StringComparison.OrdinalIgnoreCase) != 0;
		}
	}

	/// <summary>
	/// The standard UML tagged values.
	/// </summary>
	public sealed class UmlTaggedValues
	{
		/// <summary>
		/// The private constructor keeps the class from being instantiated; everything it offers is
		/// static.
		/// </summary>
		private UmlTaggedValues()
		{
		}

		public static readonly BoolTaggedValueDefinition Derived = new BoolTaggedValueDefinition("derived", false);
		public static readonly PersistenceTaggedValueDefinition Persistence = new PersistenceTaggedValueDefinition("persistence");

		public static bool AsBool(string value)
		{
			// Trims and compares with bool.TrueString ignoring case, so " TRUE " gives true, while
			// null, "False", "yes" or "1" give false.
			return value != null && string.Compare(value.Trim(), bool.TrueString, StringComparison.OrdinalIgnoreCase) == 0;
		}

		public static string BoolAsString(bool value)
		{
			// Writes the same text AsBool accepts, so a value written here reads back unchanged.
			return value ? bool.TrueString : bool.FalseString;
		}
	}

	/// <summary>
	/// The framework's own tagged values ("Eco." and the name). Names default to "&lt;Name&gt;",
	/// which stands for the element's own name.
	/// </summary>
	public sealed class EcoTaggedValues
	{
		private EcoTaggedValues()
		{
		}

		/// <summary>
		/// Each Eco tag below is this prefix plus the name, giving for example "Eco.TableName".
		/// </summary>
		private const string Prefix = "Eco.";

		public static readonly BoolTaggedValueDefinition AllowNULL = new BoolTaggedValueDefinition(Prefix + "AllowNULL", false);
		public static readonly StringTaggedValueDefinition Body = new StringTaggedValueDefinition(Prefix + "Body", string.Empty);
		/// <summary>
		/// The default is the literal text "&lt;Name&gt;"; GetValue returns it unchanged, so any
		/// replacement with the element's name happens in the caller.
		/// </summary>
		public static readonly StringTaggedValueDefinition ColumnName = new StringTaggedValueDefinition(Prefix + "ColumnName", "<Name>");
		public static readonly StringTaggedValueDefinition DatabaseName = new StringTaggedValueDefinition(Prefix + "DatabaseName", string.Empty);
		/// <summary>
		/// Enum definitions take no default, so a missing tag gives the enum's zero value unless
		/// the caller passes one.
		/// </summary>
		public static readonly EnumTaggedValueDefinition<AssociationEndDefaultRegionMode> DefaultRegionMode = new EnumTaggedValueDefinition<AssociationEndDefaultRegionMode>(Prefix + "DefaultRegionMode");
		public static readonly StringTaggedValueDefinition DefaultStringRepresentation = new StringTaggedValueDefinition(Prefix + "DefaultStringRepresentation", string.Empty);
		public static readonly BoolTaggedValueDefinition DelayedFetch = new BoolTaggedValueDefinition(Prefix + "DelayedFetch", false);
		public static readonly EnumTaggedValueDefinition<DeleteAction> DeleteAction = new EnumTaggedValueDefinition<DeleteAction>(Prefix + "DeleteAction");
		public static readonly StringTaggedValueDefinition DerivationExpressions = new StringTaggedValueDefinition(Prefix + "DerivationExpressions", string.Empty);
		public static readonly StringTaggedValueDefinition DerivationOCL = new StringTaggedValueDefinition(Prefix + "DerivationOCL", string.Empty);
		public static readonly BoolTaggedValueDefinition DerivedSettable = new BoolTaggedValueDefinition(Prefix + "DerivedSettable", false);
		/// <summary>
		/// Embed is the only Eco boolean here that defaults to true.
		/// </summary>
		public static readonly BoolTaggedValueDefinition Embed = new BoolTaggedValueDefinition(Prefix + "Embed", true);
		public static readonly StringTaggedValueDefinition FormerNames = new StringTaggedValueDefinition(Prefix + "FormerNames", string.Empty);
		public static readonly BoolTaggedValueDefinition GenerateDefaultRegion = new BoolTaggedValueDefinition(Prefix + "GenerateDefaultRegion", false);
		public static readonly BoolTaggedValueDefinition GenerateDefaultRegions = new BoolTaggedValueDefinition(Prefix + "GenerateDefaultRegions", false);
		public static readonly BoolTaggedValueDefinition GenerateMultiplicityConstraints = new BoolTaggedValueDefinition(Prefix + "GenerateMultiplicityConstraints", false);
		public static readonly BoolTaggedValueDefinition HasUserCode = new BoolTaggedValueDefinition(Prefix + "HasUserCode", false);
		public static readonly BoolTaggedValueDefinition IsStateAttribute = new BoolTaggedValueDefinition(Prefix + "IsStateAttribute", false);
		public static readonly BoolTaggedValueDefinition IsTrigger = new BoolTaggedValueDefinition(Prefix + "IsTrigger", false);
		public static readonly EnumTaggedValueDefinition<OptimisticLockingMode> OptimisticLocking = new EnumTaggedValueDefinition<OptimisticLockingMode>(Prefix + "OptimisticLocking");
		public static readonly BoolTaggedValueDefinition Ordered = new BoolTaggedValueDefinition(Prefix + "Ordered", false);
		public static readonly StringTaggedValueDefinition PMapperName = new StringTaggedValueDefinition(Prefix + "PMapperName", string.Empty);
		public static readonly StringTaggedValueDefinition Precondition = new StringTaggedValueDefinition(Prefix + "Precondition", string.Empty);
		public static readonly StringTaggedValueDefinition RegionDefinitions = new StringTaggedValueDefinition(Prefix + "RegionDefinitions", string.Empty);
		public static readonly StringTaggedValueDefinition Representation = new StringTaggedValueDefinition(Prefix + "Representation", string.Empty);
		public static readonly EnumTaggedValueDefinition<SaveAction> SaveAction = new EnumTaggedValueDefinition<SaveAction>(Prefix + "SaveAction");
		public static readonly StringTaggedValueDefinition StateAttribute = new StringTaggedValueDefinition(Prefix + "StateAttribute", string.Empty);
		public static readonly EnumTaggedValueDefinition<TableMapping> TableMapping = new EnumTaggedValueDefinition<TableMapping>(Prefix + "TableMapping");
		public static readonly StringTaggedValueDefinition TableName = new StringTaggedValueDefinition(Prefix + "TableName", "<Name>");
		public static readonly BoolTaggedValueDefinition Versioned = new BoolTaggedValueDefinition(Prefix + "Versioned", false);
	}
}
