namespace Elrevia.Eco.UmlCodeAttributes
{
	using System;

	/// <summary>
	/// Marks a class, property, package or association in model code as a UML element. MetaType
	/// names the element kind where the code alone does not tell it ("Package", "Association",
	/// "AssociationClass", "AssociationEnd"); Index places an association end in its association.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class UmlElementAttribute : Attribute
	{
		private string m_MetaType = string.Empty;
		private string m_Id = string.Empty;
		private int m_Index = -1;

		public UmlElementAttribute()
		{
		}

		public UmlElementAttribute(string metaType)
		{
			m_MetaType = metaType;
		}

		public string MetaType
		{
			get { return m_MetaType; }
		}

		public string Id
		{
			get { return m_Id; }
			set { m_Id = value; }
		}

		public int Index
		{
			get { return m_Index; }
			set { m_Index = value; }
		}

		/// <summary>
		/// True marks the element as an association end.
		/// </summary>
		public bool AssociationEnd
		{
			get { return m_MetaType == "AssociationEnd"; }
			set
			{
				if (value)
					m_MetaType = "AssociationEnd";
			}
		}
	}

	/// <summary>
	/// A UML meta attribute of the element, such as multiplicity, aggregation, stereotype or the
	/// association an end belongs to (Index places the end in it, -1 for the first free place).
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public sealed class UmlMetaAttributeAttribute : Attribute
	{
		private readonly string m_Name;
		private readonly object m_Value;
		private int m_Index = -1;

		public UmlMetaAttributeAttribute(string name, object value)
		{
			m_Name = name;
			m_Value = value;
		}

		public string Name
		{
			get { return m_Name; }
		}

		public object Value
		{
			get { return m_Value; }
		}

		public int Index
		{
			get { return m_Index; }
			set { m_Index = value; }
		}
	}

	/// <summary>
	/// A tagged value of the element.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public sealed class UmlTaggedValueAttribute : Attribute
	{
		private readonly string m_Tag;
		private readonly string m_Value;

		public UmlTaggedValueAttribute(string tag, string value)
		{
			m_Tag = tag;
			m_Value = value;
		}

		public string Tag
		{
			get { return m_Tag; }
		}

		public string Value
		{
			get { return m_Value; }
		}
	}

	/// <summary>
	/// Marks a typed list class as the collection of a model class.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class UmlCollectionAttribute : Attribute
	{
		private readonly Type m_ElementType;

		public UmlCollectionAttribute(Type elementType)
		{
			m_ElementType = elementType;
		}

		public Type ElementType
		{
			get { return m_ElementType; }
		}
	}

	/// <summary>
	/// The version of the code generator that wrote the model code.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class EcoCodeGenVersionAttribute : Attribute
	{
		private readonly string m_Version;

		public EcoCodeGenVersionAttribute(string version)
		{
			m_Version = version;
		}

		public string Version
		{
			get { return m_Version; }
		}
	}

	/// <summary>
	/// Marks an ecospace class; Name names its model.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class EcoSpaceAttribute : Attribute
	{
		private string m_Name = string.Empty;

		public EcoSpaceAttribute()
		{
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
	}

	/// <summary>
	/// A package of model classes that an ecospace holds.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class EcoSpacePackageAttribute : Attribute
	{
		private readonly Type m_Package;

		public EcoSpacePackageAttribute(Type package)
		{
			m_Package = package;
		}

		public Type Package
		{
			get { return m_Package; }
		}
	}

	/// <summary>
	/// Marks an ecospace property that hands out one of its services.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class EcoServiceAttribute : Attribute
	{
	}
}
