namespace Elrevia.Eco.Persistence.Configuration
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Reflection;
	using Elrevia.Eco.Globalization;

	/// <summary>
	/// TypeConverter for PersistenceMapperDefinition
	/// </summary>
	public sealed class PMapperDefinitionConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public PMapperDefinitionConverter()
		{
		}

		/// <summary>
		/// Returns true if the class can convert into the provided destinationType.
		/// </summary>
		/// <param name="context">ITypeDescriptorContext</param>
		/// <param name="destinationType">To convert into</param>
		/// <returns>true if the class can convert into the provided destinationType (InstanceDescriptor)</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if ( destinationType == typeof( InstanceDescriptor ) )
			{
				return true;
			}
			return base.CanConvertTo (context, destinationType);
		}

		/// <summary>
		/// Converts the value to the provided destinationType
		/// </summary>
		/// <param name="context">ITypeDescriptorContext</param>
		/// <param name="culture">Currently active CultureInfo</param>
		/// <param name="value">Value to convert</param>
		/// <param name="destinationType">Type to convert into</param>
		/// <returns>An object of type "destinationType"</returns>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if(destinationType == typeof(InstanceDescriptor) && value != null)
			{
				// Only the parameterless constructor is described, so designer-generated code
				// recreates the definition empty and relies on expanded property serialization to
				// restore Name and Mapper.
				Type t = typeof(PersistenceMapperDefinition);
				ConstructorInfo ctor = null;
				ctor = t.GetConstructor( new Type[0] );
				// The false flag marks the descriptor as incomplete, which tells the serializer to
				// also emit the property assignments.
				return new InstanceDescriptor( ctor, null, false );
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// A Persistence ORMapping definition. Is created with a TypeName and a MapperName.
	/// Multiple mappings with the same TypeName but with different MapperName can be used simultaneously.
	/// </summary>
	[TypeConverterAttribute( typeof( PMapperDefinitionConverter ) )]
	public sealed class PersistenceMapperDefinition
	{
		private string               name;
		private Type                 m_Mapper;

		private PersistenceMapperDefinitionCollection owner;

		/// <summary>
		/// Name alias for this mapping. This will become the MemberName or TypeFullName in the Normal mapping case.
		/// For Derived Attribute mappings you will take the MemberFullName as Name if your not happy with the default naming.
		/// The name must be unique within a mapping definition for a class.
		/// </summary>
		[LocalizableCategory( (typeof( SqlDatabaseConfig )), "sCategoryPersistenceTuning" )]
		[LocalizableDescription( (typeof( SqlDatabaseConfig )), "sPropertyName" )]
		public string Name
		{
			get { return name; }
			set
			{
				// Assigning the current name again is a no-op, so that case never hits the
				// duplicate check below.
				if ( name != value )
				{
					// A name already used by another entry in the owning collection is silently
					// ignored, keeping names unique within the collection. A detached definition
					// accepts any name.
					if ( owner == null || !owner.NameExists( value ) )
					{
						name = value;
					}
				}
			}
		}

		/// <summary>
		/// The Persistence Mapper to use for persisting the attribute.
		/// </summary>
		[LocalizableDescription( (typeof( SqlDatabaseConfig )), "sPropertyMapper" )]
		[LocalizableCategory( (typeof( SqlDatabaseConfig )), "sCategoryPersistenceTuning" )]
		[TypeConverterAttribute( @"Elrevia.Eco.Persistence.Design.PersistenceMapperTypeConverter, Elrevia.Eco.Persistence.Design" )]
		public Type Mapper
		{
			get { return m_Mapper; }
			set
			{
				m_Mapper = value;
			}
		}

		internal PersistenceMapperDefinitionCollection Owner
		{
			set
			{
				owner = value;
			}
		}

		/// <summary>
		///  Override of ToString.
		/// </summary>
		public override string ToString()
		{
			if ( Mapper != null )
			{
				return Name + " -> " + Mapper.FullName;
			}
			return Name + " -> <No Mapper>";
		}
	}

	/// <summary>
	/// Summary description for PersistenceMapperDefinitionCollection.
	/// </summary>
	[Serializable]
	public sealed class PersistenceMapperDefinitionCollection : System.Collections.CollectionBase
	{
		private PersistenceMapperDictionary m_PersistenceMapperDictionary;

		/// <summary>
		/// Constructor
		/// </summary>
		public PersistenceMapperDefinitionCollection()
		{

		}

		/// <summary>
		/// Extending the CollectionBase with the extra OnInsertComplete
		/// </summary>
		/// <param name="index">Index of added object</param>
		/// <param name="value">The added object</param>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete (index, value);

			// Setting the owner here means later renames of this definition are checked against
			// this collection.
			PersistenceMapperDefinition def = (PersistenceMapperDefinition)value;
			def.Owner = this;
			//this if-statement is temporary:
			//Its there to assist developers upgrading existing code from
			//eco template number 18 and earlier in "4a".
			if ( def.Name == null || def.Name.Length == 0 )
			{
				// Empty names get a placeholder so the definition can still be found by name. The
				// placeholder goes through the Name setter, so a second unnamed entry keeps its
				// empty name if the placeholder is already taken.
				def.Name = "TypeName or MemberName";
			}
			// Any insertion invalidates the cached mapper dictionary, so it is rebuilt on the next
			// lookup.
			m_PersistenceMapperDictionary = null;
		}


		/// <summary>
		/// Indexer for element-access
		/// </summary>
		public PersistenceMapperDefinition this[int index]
		{
			get { return (PersistenceMapperDefinition)List[index]; }
		}

		/// <summary>
		/// Add a PersistenceMapperDefinition to the collection.
		/// The Name of the definition must be unique. if not the
		/// definition is not added.
		/// </summary>
		/// <param name="def">The definition to add</param>
		public void Add( PersistenceMapperDefinition def )
		{
			if ( def == null )
			{
				throw new ArgumentNullException( "def" );
			}
			// Clearing the cache before the duplicate check means a rejected duplicate still
			// forces a rebuild, which costs time but stays correct.
			m_PersistenceMapperDictionary = null;

			// A duplicate name is dropped without an error. Callers that need to know must check
			// NameExists or Count.
			if ( !NameExists( def.Name ) )
			{
				this.List.Add( def );
			}
		}

		/// <summary>
		///  Add a range of defintions
		/// </summary>
		/// <param name="defs">Defintions to add</param>
		public void AddRange( PersistenceMapperDefinition[] defs )
		{
			foreach ( PersistenceMapperDefinition def in defs )
			{
				// Each element passes through Add, so a null element throws partway through and
				// the earlier elements stay added.
				Add( def );
			}
		}

		/// <summary>
		/// Find a PersistenceMapperDefinition by its name.
		/// </summary>
		/// <param name="name">Name of the definition</param>
		/// <returns>A PersistenceMapperDefinition or null if not encountered in the collection.</returns>
		public PersistenceMapperDefinition FindByName( string name )
		{
			for ( int i = 0; i < Count; i++ )
			{
				// Uses ordinal string equality, so a null name matches an entry whose Name is
				// still null.
				if ( this[i].Name == name )
				{
					return this[i];
				}
			}
			return null;
		}

		/// <summary>
		/// See if a named mapping is in the collection.
		/// </summary>
		/// <param name="name">Name of the mapping</param>
		/// <returns>true if there is a mapping with name 'name' in the collection.</returns>
		public bool NameExists( string name )
		{
			return FindByName( name ) != null;
		}

		/// <summary>
		/// Assign a source collection to this collection.
		/// </summary>
		/// <param name="source">The source collection</param>
		public void Assign( PersistenceMapperDefinitionCollection source )
		{
			if ( source == null )
			{
				throw new ArgumentNullException( "source" );
			}
			// Clear goes through CollectionBase and does not reset the cached dictionary, so the
			// cache stays valid only because every Add below resets it. Assigning an empty source
			// leaves the old cache in place.
			Clear();
			for ( int i = 0; i < source.Count; i++ )
			{
				// New instances are created so this collection never shares definitions, or their
				// owner back-reference, with the source.
				PersistenceMapperDefinition def = new PersistenceMapperDefinition();
				def.Mapper = source[i].Mapper;
				def.Name = source[i].Name;
				Add( def );
			}
		}

		/// <summary>
		/// Get the underlying mapper dictionary used to look up mappers
		/// in the collection
		/// </summary>
		/// <returns>The underlying dictionary</returns>
		public PersistenceMapperDictionary GetMapperDictionary()
		{
			// Built lazily because each entry instantiates its mapper type. Any type error
			// therefore shows up here, not when the definition is added.
			if ( m_PersistenceMapperDictionary == null )
			{
				m_PersistenceMapperDictionary = new PersistenceMapperDictionary();
				foreach ( PersistenceMapperDefinition mapDef in this )
				{
					m_PersistenceMapperDictionary.Add( mapDef );
				}
			}
			return m_PersistenceMapperDictionary;
		}
	}

	/// <summary>
	/// Extended Dictionary to hold instances of IAttributemapping instances.
	/// The instances are created on the fly as PersistenceMapperDefintions are added
	/// to the dictionary instance.
	/// </summary>
	public class PersistenceMapperDictionary
	{
		internal void Add( PersistenceMapperDefinition pmd )
		{
			// Needs a public parameterless constructor. A null Mapper type or a failing
			// constructor throws from Activator, before the null check below.
			object o = Activator.CreateInstance( pmd.Mapper );
			if (o == null)
				throw new Elrevia.Eco.Exceptions.EcoException(Interfaces.InterfacesStringRes.sUnableToInstantiateMapper(pmd.Name));
			// Accepting either interface lets a mapper implement only the single-column form. Each
			// Find method then returns null for the interface the mapper does not implement.
			if ( !(o is IAttributemapping) && !(o is ISingleColumnAttributemapping))
			{
				throw new Elrevia.Eco.Exceptions.EcoException( Interfaces.InterfacesStringRes.sMapperDoesNotSupportMappingInterfaces( pmd.Name, pmd.Mapper.ToString() ) );
			}
			// The indexer overwrites, so a later definition with the same name replaces the
			// earlier one instead of throwing.
			hashtable[pmd.Name]=o;
		}

		/// <summary>
		/// Find an IAttributemapping object by its Name.
		/// </summary>
		/// <param name="name">Name of the mapping instance</param>
		/// <returns>The IAttributemapping instance or null if not found.</returns>
		public ISingleColumnAttributemapping FindSingleColumnMappingByName( string name )
		{
			// An unknown name and a mapper that lacks this interface both give null. A null name
			// throws from the Hashtable.
			return hashtable[name] as ISingleColumnAttributemapping;
		}

		/// <summary>
		/// Find an IAttributemapping object by its Name.
		/// </summary>
		/// <param name="name">Name of the mapping instance</param>
		/// <returns>The IAttributemapping instance or null if not found.</returns>
		public IAttributemapping FindMappingByName( string name )
		{
			return hashtable[name] as IAttributemapping;
		}

		private Hashtable hashtable = new Hashtable();
	}


	/// <summary>
	/// TypeConverter for KeyMapperDefinition
	/// </summary>
	public sealed class KeyMapperDefinitionConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public KeyMapperDefinitionConverter()
		{
		}

		/// <summary>
		/// Returns true if the class can convert into the provided destinationType.
		/// </summary>
		/// <param name="context">ITypeDescriptorContext</param>
		/// <param name="destinationType">To convert into</param>
		/// <returns>true if the class can convert into the provided destinationType (InstanceDescriptor)</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if ( destinationType == typeof( InstanceDescriptor ) )
			{
				return true;
			}
			return base.CanConvertTo (context, destinationType);
		}

		/// <summary>
		/// Converts the value to the provided destinationType
		/// </summary>
		/// <param name="context">ITypeDescriptorContext</param>
		/// <param name="culture">Currently active CultureInfo</param>
		/// <param name="value">Value to convert</param>
		/// <param name="destinationType">Type to convert into</param>
		/// <returns>An object of type "destinationType"</returns>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if(destinationType == typeof(InstanceDescriptor) && value != null)
			{
				Type t = typeof(KeyMapperDefinition);
				ConstructorInfo ctor = null;
				ctor = t.GetConstructor( new Type[0] );
				// As with the persistence mapper converter, the empty constructor plus the false
				// flag makes the serializer write out the properties.
				return new InstanceDescriptor( ctor, null, false );
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// A Persistence ORMapping definition. Is created with a TypeName and a MapperName.
	/// Multiple mappings with the same TypeName but with different MapperName can be used simultaneously.
	/// </summary>
	[TypeConverterAttribute( typeof( KeyMapperDefinitionConverter ) )]
	public class KeyMapperDefinition
	{
		private string name;
		private Type                 m_Mapper;

		private KeyMapperDefinitionCollection owner;

		/// <summary>
		/// Name alias for this mapping. This will become the MemberName or TypeFullName in the Normal mapping case.
		/// For Derived Attribute mappings you will take the MemberFullName as Name if your not happy with the default naming.
		/// The name must be unique within a mapping definition for a class.
		/// </summary>
		[LocalizableDescription( (typeof( SqlDatabaseConfig )), "sPropertyName" )]
		[LocalizableCategory( (typeof( SqlDatabaseConfig )), "sCategoryPersistenceTuning" )]
		public string Name
		{
			get { return name; }
			set
			{
				if ( name != value )
				{
					// Same uniqueness rule as PersistenceMapperDefinition.Name: a rename that
					// collides within the owning collection is silently ignored.
					if ( owner == null || !owner.NameExists( value ) )
					{
						name = value;
					}
				}
			}
		}

		/// <summary>
		/// The Persistence Mapper to use for persisting the attribute.
		/// </summary>
		[LocalizableDescription( (typeof( SqlDatabaseConfig )), "sPropertyKeyMapper" )]
		[LocalizableCategory( (typeof( SqlDatabaseConfig )), "sCategoryPersistenceTuning" )]
		[TypeConverterAttribute( @"Elrevia.Eco.Persistence.Design.KeyMapperTypeConverter, Elrevia.Eco.Persistence.Design" )]
		public Type Mapper
		{
			get { return m_Mapper; }
			set
			{
				m_Mapper = value;
			}
		}

		internal KeyMapperDefinitionCollection Owner
		{
			set
			{
				owner = value;
			}
		}

		/// <summary>
		///  Override of ToString.
		/// </summary>
		public override string ToString()
		{
			if ( Mapper != null )
			{
				return Name + " -> " + Mapper.FullName;
			}
			return Name + " -> <No Mapper>";
		}
	}


	/// <summary>
	/// Defines an attributemapping to be used for the Id attribute.
	/// </summary>
	public class IdMapperDefinition : KeyMapperDefinition
	{
	}


	/// <summary>
	/// Summary description for PersistenceMapperDefinitionCollection.
	/// </summary>
	[Serializable]
	public sealed class KeyMapperDefinitionCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public KeyMapperDefinitionCollection()
		{

		}

		/// <summary>
		/// Extending the CollectionBase with the extra OnInsertComplete
		/// </summary>
		/// <param name="index">Index of added object</param>
		/// <param name="value">The added object</param>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete (index, value);

			KeyMapperDefinition def = (KeyMapperDefinition)value;
			def.Owner = this;
			//this if-statement is temporary:
			//Its there to assist developers upgrading existing code from
			//eco template number 18 and earlier in "4a".
			if ( def.Name == null || def.Name.Length == 0 )
			{
				// Same placeholder handling for unnamed definitions. This collection keeps no
				// cached dictionary, so nothing needs to be invalidated.
				def.Name = "Id mapper name";
			}
		}


		/// <summary>
		/// Indexer for element-access
		/// </summary>
		public KeyMapperDefinition this[int index]
		{
			get { return (KeyMapperDefinition)List[index]; }
		}

		/// <summary>
		/// Add a PersistenceMapperDefinition to the collection.
		/// The Name of the definition must be unique. if not the
		/// definition is not added.
		/// </summary>
		/// <param name="def">The definition to add</param>
		public void Add( KeyMapperDefinition def )
		{
			if ( def == null )
			{
				throw new ArgumentNullException( "def" );
			}
			// A duplicate name is dropped silently.
			if ( !NameExists( def.Name ) )
			{
				this.List.Add( def );
			}
		}

		/// <summary>
		///  Add a range of defintions
		/// </summary>
		/// <param name="defs">Defintions to add</param>
		public void AddRange( KeyMapperDefinition[] defs )
		{
			foreach ( KeyMapperDefinition def in defs )
			{
				Add( def );
			}
		}

		/// <summary>
		/// Find a PersistenceMapperDefinition by its name.
		/// </summary>
		/// <param name="name">Name of the definition</param>
		/// <returns>A PersistenceMapperDefinition or null if not encountered in the collection.</returns>
		public KeyMapperDefinition FindByName( string name )
		{
			for ( int i = 0; i < Count; i++ )
			{
				if ( this[i].Name == name )
				{
					return this[i];
				}
			}
			return null;
		}

		/// <summary>
		/// See if a named mapping is in the collection.
		/// </summary>
		/// <param name="name">Name of the mapping</param>
		/// <returns>true if there is a mapping with name 'name' in the collection.</returns>
		public bool NameExists( string name )
		{
			return FindByName( name ) != null;
		}

		/// <summary>
		/// Assign a source collection to this collection.
		/// </summary>
		/// <param name="source">The source collection</param>
		public void Assign( KeyMapperDefinitionCollection source )
		{
			if ( source == null )
			{
				throw new ArgumentNullException( "source" );
			}
			Clear();
			for ( int i = 0; i < source.Count; i++ )
			{
				// This always creates the base KeyMapperDefinition, so an IdMapperDefinition in
				// the source is copied as a plain KeyMapperDefinition.
				KeyMapperDefinition def = new KeyMapperDefinition();
				def.Mapper = source[i].Mapper;
				def.Name = source[i].Name;
				Add( def );
			}
		}
	}
}
