/*
 * Supplies an object-relational mapping definition read from XML, taken either from a file on disk
 * or from a resource embedded in this assembly. Mapping loads lazily and caches the result.
 * Initialize only drops the cache, so the next Mapping read loads again. The database-lifecycle
 * hooks are empty and no system tables are reported.
 */
namespace Elrevia.Eco.Persistence.ORMapping {
  using System;
  using System.IO;
  using Elrevia.Eco.Collections;
  using Elrevia.Eco.Persistence;
  using Elrevia.Eco.Persistence.Configuration;
  using System.Xml;
  using System.Reflection;
  using System.ComponentModel;
  using Elrevia.Eco.Globalization;
  using Elrevia.Eco.Persistence.Connection;
  using System.Collections.Specialized;
  using Elrevia.Eco.UmlRt;
  using System.Drawing;

	[ToolboxBitmap(typeof(FileMappingProvider), "Elrevia.Eco.Persistence.ORMapping.FileMappingProvider.bmp")]
	[ToolboxItem(true)]
  public sealed class FileMappingProvider : Component, IORMappingProvider { 
        
    private string m_FileName = string.Empty;
		[DefaultValue("")]
		[LocalizableDescription(typeof(PersistenceStringRes), "sPropertyXmlFileName")]
		[LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
		[Editor("Elrevia.Eco.Persistence.Design.NewXmlMappingFileNameEditor,Elrevia.Eco.Persistence.Design", "System.Drawing.Design.UITypeEditor")]
		public string FileName {
			get { return m_FileName; }
			set { m_FileName = value; }
		}

    private string m_ResourceName = string.Empty;
		[DefaultValue("")]
		[LocalizableDescription(typeof(PersistenceStringRes), "sPropertyResourceName")]
		[LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
		public string ResourceName {
      get { return m_ResourceName; }
      set { m_ResourceName = value; }
    }


    /// <summary>
    /// Cache that Mapping fills; null means nothing has been loaded yet.
    /// </summary>
    private ORMappingDefinition m_Mapping = null;
    
    #region IReadOnlyMappingProvider Members

		[Browsable(false)]
    public ORMappingDefinition Mapping {
      get {
        if (m_Mapping == null) { 
          // A file that exists wins over ResourceName. A FileName pointing at an absent file falls
          // through to the resource branch.
          if ((FileName != null) && (System.IO.File.Exists(this.FileName))) {
            ORMappingXmlReader reader = new ORMappingXmlReader();
            m_Mapping = reader.ReadMappingXml(FileName);
          }
          else if ((ResourceName != null) && (ResourceName.Length > 0)) {
            // The resource is looked up in the assembly that holds this class, so ResourceName
            // must be the full manifest name of a resource embedded there.
            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            Stream stream = thisAssembly.GetManifestResourceStream(ResourceName);
            if(stream == null) {
                throw new InvalidOperationException(PersistenceStringRes.sUnableToLoadFromResource(ResourceName));
            }
            XmlTextReader xmlTextReader = new XmlTextReader(stream); 
            // With no resolver, the XML reader does not fetch external documents such as a DTD
            // while loading.
            xmlTextReader.XmlResolver = null;
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(xmlTextReader);
            ORMappingXmlReader reader = new ORMappingXmlReader();
            m_Mapping = reader.ReadMappingXml(xDoc); 
          }
          // Also reached when a document was read but the reader returned null. Whenever FileName
          // is non-empty the message names the file, even if the resource branch was the one
          // tried.
          if (m_Mapping == null) {
            if ((FileName != null) && (FileName != String.Empty)) {
                throw new InvalidOperationException(PersistenceStringRes.sUnableToLoadFromFile(FileName));
            }
            throw new InvalidOperationException(PersistenceStringRes.sMissingFileAndResourceName);
          }
        }
        return m_Mapping;
      }
    }

    #endregion

    #region IMappingProvider Members

    /// <summary>
    /// Ignores every argument and only clears the cache, so a changed FileName or ResourceName
    /// takes effect on the next Mapping read.
    /// </summary>
    public void Initialize(IEcoTypeSystem typeSystem, IDatabase db, SqlDatabaseConfig config, bool addMissingTypes){
      m_Mapping = null;
    }

    public void PostCreateDb(IDatabase db, SqlDatabaseConfig sqlDatabaseConfig, ORMappingDefinition newMapping) { }

    public void SaveMappingInfo(IDatabase db, SqlDatabaseConfig sqlDatabaseConfig, ORMappingDefinition newMapping) { }

    public void PostEvolveDb(IDatabase db, SqlDatabaseConfig sqlDatabaseConfig, ORMappingDefinition newMapping) { }

    public StringCollection SystemTableNames(SqlDatabaseConfig config) {
      return new StringCollection();
    }

    #endregion

  }

}
