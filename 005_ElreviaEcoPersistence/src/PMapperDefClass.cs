/*
 * Holds a list of database definitions, each pairing a name with a persistence mapper and two
 * flags. The collection keeps names unique: Add skips a definition whose name is already present.
 * Once an insert has made the collection its owner, a definition's Name setter refuses a name that
 * another entry already holds. Names compare case-sensitively under the invariant culture.
 */
namespace Elrevia.Eco.Persistence {

  using System;
  using System.ComponentModel;
  using System.Collections;
  using Elrevia.Eco.Exceptions;
  using Elrevia.Eco.Globalization;

	[TypeConverter("Elrevia.Eco.Persistence.PMapperDefConverter, Elrevia.Eco.Persistence.Design")]
  public sealed class PMapperDef {

    private string name;
		[LocalizableDescription(typeof(PersistenceStringRes), "sPropertyName")]
		public string Name {
			get { return(name); }
      // A rejected name is dropped silently, with no exception. A definition without an owner
      // accepts any value.
      set {
        if (name != value) {
          if ((owner == null) || (!owner.NameExists(value)))
              name = value;
        }
      }
		}

    private PersistenceMapperDb m_Mapper = null;
		[LocalizableDescription(typeof(PersistenceStringRes), "sPropertyMapper")]
		public PersistenceMapperDb Mapper {
      get { return m_Mapper; }
      set { m_Mapper = value; }
    }

    private PersistenceMapperDbCollection owner;
    internal PersistenceMapperDbCollection Owner {
      set { owner = value; }
    }
    public override string ToString() {
      if (Mapper != null) return Name + ": " + Mapper.GetType().ToString();
      return Name + ": <No Mapper>";
    }

    private bool m_ImportConfig;
    public bool ImportConfig {
      get {
        return m_ImportConfig;
      }
      set {
        m_ImportConfig = value;
      }
    }

    private bool m_IsVersioned = false;
    public bool IsVersioned {
      get {
        return m_IsVersioned;
      }
      set {
        m_IsVersioned = value;
      }
    }

  } // class

  [Serializable]
  public sealed class PersistenceMapperDbCollection : CollectionBase {

    public PersistenceMapperDbCollection() : base() {
    }

    /// <summary>
    /// Runs after every insert, including inserts made through the IList interface, which bypass
    /// Add's duplicate check.
    /// </summary>
    protected override void OnInsertComplete(int index, object value) {
      base.OnInsertComplete(index, value);
      PMapperDef def = (PMapperDef)value;
      def.Owner = this;
      // The placeholder goes through the Name setter after Owner is set. If another entry already
      // holds "<databasename>", this one stays unnamed.
      if ( (def.Name == null) || (def.Name.Length == 0))
        def.Name = "<databasename>";
    }

    public PMapperDef this[int index] {
      get { return (PMapperDef)List[index]; }
    }

    public void Add(PMapperDef def) {
      if (def == null)
        throw new ArgumentNullException("def");
      // A duplicate name is skipped without error, so AddRange with two definitions named A keeps
      // only the first.
      if (NameExists(def.Name)) return;
      List.Add(def);
    }

    public void AddRange(PMapperDef[] defs) {
      foreach (PMapperDef def in defs)
        Add(def);
    }

    public PMapperDef FindByName(string name) {
      for (int i=0; i<Count; i++)
        if (String.Compare(this[i].Name, name, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
          return this[i];
      return null;
    }

    public bool NameExists(string name) {
      return (FindByName(name) != null);
    }

    /// <summary>
    /// Requires exactly one versioned definition. The loop throws as soon as it meets a second one,
    /// and the check after the loop throws if none was found. For entries A, B and C where B and C
    /// are versioned, it throws on reaching C.
    /// </summary>
    public PMapperDef FindVersionedDatabase() {

      PMapperDef versionedDatabase = null;
      foreach ( PMapperDef def in this ) {
        if ( def.IsVersioned && versionedDatabase != null ) {
          throw new EcoException( PersistenceStringRes.sMultipleVersionedDatabasesNotAllowed );
        }
        if ( def.IsVersioned )
          versionedDatabase = def;
      }
      if ( versionedDatabase == null ) {
        throw new EcoException( PersistenceStringRes.sNoDatabaseMarkedAsVersioned );
      }
      return versionedDatabase;
    }

    /// <summary>
    /// Rebuilds this list from source using new definition objects, but the Mapper instances are
    /// shared with source rather than copied. Name is set before Add, while the new object has no
    /// owner yet, so it is taken as given; duplicates are then dropped by Add.
    /// </summary>
    public void Assign(PersistenceMapperDbCollection source) {
      if (source == null)
        throw new ArgumentNullException("source");
      Clear();
      for (int i=0; i<source.Count; i++) {
        PMapperDef dbDef = new PMapperDef();
        dbDef.Mapper = source[i].Mapper;
        dbDef.Name = source[i].Name;
        dbDef.IsVersioned = source[i].IsVersioned;
        dbDef.ImportConfig = source[i].ImportConfig;
        Add(dbDef);
      }
    }
  }


} // namespace
