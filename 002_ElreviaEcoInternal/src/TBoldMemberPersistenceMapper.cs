/*
 * Maps one modeled structural feature, either an attribute or an association end, onto database
 * columns, while derived mappers supply the type-specific conversion between fields and member
 * values. The constructor reads the feature's model settings: nullability, default db value, save
 * action, delayed fetch and whether the member is stored in the object. BuildMappingStructs must
 * run next, because it resolves the alias and builds ColumnReferences, and every fetch, compare
 * and write path indexes its field or parameter arrays by that collection. PMFetch reads rows in
 * blocks and passes each row through ValueFromQuery to the overridable ValueFromFields, then
 * exactifies ids collected along the way.
 */
#region Using directives

using System;
using System.Reflection;
using System.Data;
using System.ComponentModel;
using System.Globalization;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Delphi;
#endregion


namespace Elrevia.Eco.Internal
{
  [TUnitName("Elrevia.Eco.Internal.BoldPMappers")]
  public abstract partial class TBoldMemberPersistenceMapper
  {
    /// <summary>
    /// Assigned only through the out parameter of Init3fields during construction, which a readonly
    /// field allows inside a constructor.
    /// </summary>
    private readonly System.Type fContentType;
    private readonly string fExpressionname;
    /// <summary>
    /// Position of this member inside ObjectContents; -1 makes GetValue and GetEnsuredValue return
    /// null.
    /// </summary>
    private readonly int fMemberIndex;
    /// <summary>
    /// Owning class mapper; the system mapper, db name, id mapper and aliases are all reached
    /// through it.
    /// </summary>
    private TBoldObjectPersistenceMapper fObjectPersistenceMapper;
    /// <summary>
    /// Holds null until BuildMappingStructs runs; its order sets the index of each entry in the
    /// Fields and Params arrays.
    /// </summary>
    private ColumnReferenceCollection fColumnReferences;
    /// <summary>
    /// Set true only when BuildMappingStructs receives a non-null mapping definition.
    /// </summary>
    private bool fHasMappingStruct;
    private AliasDefinition fAlias;

    /// <summary>
    /// Both flags come from the feature's single SaveAction value, so the constructor sets at most
    /// one of them.
    /// </summary>
    private bool fIsDbAssigned;
    private bool fIsFrozen;
    private bool fIsInherited;
    private bool fDelayedFetch;

    internal bool fAllowNull;
    internal bool fColumnsCoveredByKey;
    /// <summary>
    /// Stays empty unless the feature is an attribute with a modeled default db value.
    /// </summary>
    internal string fModeledDefaultDbValue;

    /// <summary>
    /// The constructor sets the two custom flags to false, and Init3fields fills fIsStoredInObject.
    /// </summary>
    protected bool fCustomCreateUpDate;
    protected bool fCustomFetch;
    protected bool fIsStoredInObject;

    /// <summary>
    /// Receives fields in the same order as ColumnReferences; CompareFieldsForMember treats a false
    /// result as an optimistic-locking mismatch for this member.
    /// </summary>
    protected abstract bool CompareFields(ObjectContents ObjContents, Elrevia.Eco.Persistence.Connection.IField[] Fields, Datablock ValueSpace, IdTranslationList TranslationList);

    private TBoldSystemPersistenceMapper GetSystemPersistenceMapper()
    {
      var result = this.ObjectPersistenceMapper.SystemPersistenceMapper;
      return result;
    }

    /// <summary>
    /// Defaults to false and backs the SupportsPolymorphicFetch property, so subclasses override
    /// this method rather than the property.
    /// </summary>
    protected virtual bool GetSupportsPolymorphicFetch()
    {
      bool result = false;
      return result;
    }

    /// <summary>
    /// The base constructor calls this virtually, so an override runs before the derived
    /// constructor body and cannot rely on fields that body sets.
    /// </summary>
    protected virtual string InitialExpressionName(Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature)
    {
      var result = StructuralFeature.Name;
      return result;
    }

    protected virtual string PesudoMemberRootColumnName()
    {
      var result = "";
      return result;
    }


    protected virtual bool SupportsComparingWithoutValue()
    {
      bool result = false;
      return result;
    }

    /// <summary>
    /// Attributes are stored in the object whenever they are persistent; a persistent association
    /// end is stored only if it is flagged so or is an inner link. For example, a persistent
    /// inner-link end that is not flagged still gives true.
    /// </summary>
    protected virtual void Init3fields(Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature, Elrevia.Eco.UmlRt.IClass umlClass, out System.Boolean DelayedFetch, out System.Boolean IsStoredInObject, out System.Type ContentType)
    {
      {
        ContentType = StructuralFeature.Type_.ObjectType;
      }
      {
        DelayedFetch = StructuralFeature.EcoStructuralFeature.IsDelayedFetch;
      }

      if (StructuralFeature is Elrevia.Eco.UmlRt.IAttribute)
      {
        IsStoredInObject = StructuralFeature.EcoStructuralFeature.Persistent;
      }
      else
      {
        IsStoredInObject = StructuralFeature.EcoStructuralFeature.Persistent && (StructuralFeature.EcoStructuralFeature.IsStoredInObject || ((Elrevia.Eco.UmlRt.IAssociationEnd)StructuralFeature).AssociationEndKind == Elrevia.Eco.UmlRt.AssociationEndKind.InnerLink);
      }
    }

    /// <summary>
    /// The default rejects change-point queries and names the runtime mapper type in the message;
    /// mappers that support them must override it.
    /// </summary>
    protected internal virtual void GetChangePoints(Elrevia.Eco.Persistence.Connection.IDatabaseCollection Databases, ObjectIdCollection SourceList, ObjectIdList ResultList, Elrevia.Eco.Persistence.ChangePointCondition Condition, TBoldSQLNameSpace NameSpace)
    {
      throw new System.NotSupportedException(string.Format(CultureInfo.CurrentCulture, Elrevia.Eco.Internal.Units.BoldPMConsts.sGetChangePointsNotSupported, this.GetType().Name));
    }

    /// <summary>
    /// Looks up each mapped column by name in the data set, building a field array aligned with
    /// ColumnReferences, and hands it to CompareFields. A mismatch is logged with the class
    /// expression name, member expression name and object key, and the method returns false. With
    /// no column references, an empty array is compared.
    /// </summary>
    protected internal bool CompareFieldsForMember(ObjectContents ObjContents, Elrevia.Eco.Persistence.Connection.IDataSet DataSet, Datablock ValueSpace, IdTranslationList TranslationList)
    {
      bool result = true;

      int i;
      int count = this.ColumnReferences.Count;
      Elrevia.Eco.Persistence.Connection.IField[] Fields = ((Elrevia.Eco.Persistence.Connection.IField[])new Elrevia.Eco.Persistence.Connection.IField[System.Math.Max(0, count)]);
      Elrevia.Eco.Persistence.Connection.IField Field;
      {
        int count1 = this.ColumnReferences.Count - 1;
        i = 0;
        if (i <= count1)
        {
          for (; i <= count1; ++i)
          {
            // The lookup uses Column.Name, while the error reports Column.SqlName for the missing
            // index.
            Field = DataSet.FieldByName(this.ColumnReferences[i].Column.Name);
            if (Field != null)
            {
              Fields[i] = Field;
            }
            else
            {
              throw new EBoldInternal("%s.CompareFields: Some columns not found in table (%d:%s)", new System.Object[] { this.GetType().Name, i, this.ColumnReferences[i].Column.SqlName }, EcoException.EcoExceptionFlags.None);
            }
          }
        }
      }

      if (!this.CompareFields(ObjContents, Fields, ValueSpace, TranslationList))
      {
        Elrevia.Eco.Internal.Units.BoldPMappers.BoldPMLogFmt(Elrevia.Eco.Internal.Units.BoldPMConsts.sOptimisticLockingFailedOnColumn, new System.Object[] { this.ObjectPersistenceMapper.ExpressionName, this.ExpressionName, ObjContents.ObjectId.Key.ToString() });
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Steps run in order: owner first, inheritance check, index, expression name, then
    /// Init3fields. The member counts as inherited when the superclass mapper already maps the same
    /// member index, that is, when the lookup does not return -1.
    /// </summary>
    public TBoldMemberPersistenceMapper(Elrevia.Eco.UmlRt.IClass umlClass, TBoldObjectPersistenceMapper Owner, [In] System.Int32 MemberIndex, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature)
    {
      fObjectPersistenceMapper = Owner;
      fCustomFetch = false;
      this.fIsInherited = (Owner.SuperClass != null) && (Owner.SuperClass.GetMemberMapperIndexByMemberIndex(MemberIndex) != -1);
      this.fCustomCreateUpDate = false;
      this.fMemberIndex = MemberIndex;
      this.fExpressionname = this.InitialExpressionName(StructuralFeature);
      fHasMappingStruct = false;
      this.Init3fields(StructuralFeature, umlClass, out this.fDelayedFetch, out this.fIsStoredInObject, out this.fContentType);
      this.fModeledDefaultDbValue = "";
      // AllowNull is false with no feature, is taken from the model for attributes, and is always
      // true for association ends.
      if (StructuralFeature == null)
      {
        this.fAllowNull = false;
      }
      else if (StructuralFeature is Elrevia.Eco.UmlRt.IAttribute)
      {
        Elrevia.Eco.UmlRt.IAttribute attr = (Elrevia.Eco.UmlRt.IAttribute)StructuralFeature;
        this.fModeledDefaultDbValue = attr.EcoAttribute.DefaultDbValue;
        this.fAllowNull = attr.EcoAttribute.AllowNull;
      }
      else
      {
        this.fAllowNull = true;
      }

      if ((StructuralFeature != null) && (StructuralFeature.EcoStructuralFeature.SaveAction == Elrevia.Eco.UmlRt.SaveAction.DbAssign))
      {
        this.fIsDbAssigned = true;
      }

      if ((StructuralFeature != null) && (StructuralFeature.EcoStructuralFeature.SaveAction == Elrevia.Eco.UmlRt.SaveAction.Freeze))
      {
        this.fIsFrozen = true;
      }
    }

    /// <summary>
    /// Rejects mapping data for members not stored in the object. It always replaces
    /// ColumnReferences, so a null definition leaves an empty collection, no alias and
    /// HasMappingStruct false. Otherwise the alias is resolved by name among the owner's aliases,
    /// and an unknown name throws.
    /// </summary>
    public virtual void BuildMappingStructs(StructuralFeatureDefinition def, Elrevia.Eco.Persistence.Connection.IDatabaseCollection Databases)
    {
      {
        if (!this.IsStoredInObject)
        {
          throw new Elrevia.Eco.Exceptions.InvalidMappingException(Elrevia.Eco.Internal.Units.BoldUtils.Format(Elrevia.Eco.Internal.Units.BoldPMConsts.sInvalidMapping_NonStoredMemberHasMapping, new System.Object[] { this.ObjectPersistenceMapper.ExpressionName, this.ExpressionName }));
        }
      }
      this.fColumnReferences = new Elrevia.Eco.Persistence.ORMapping.ColumnReferenceCollection();
      if (def != null)
      {
        this.fAlias = this.ObjectPersistenceMapper.Aliases[def.Alias.Name];
        if (this.Alias == null)
        {
          throw new Elrevia.Eco.Exceptions.InvalidMappingException(Elrevia.Eco.Internal.Units.BoldUtils.Format(Elrevia.Eco.Internal.Units.BoldPMConsts.sInvalidMapping_UnknownAliasForMember, new System.Object[] { this.ObjectPersistenceMapper.ExpressionName, this.ExpressionName, def.Alias.Name }));
        }

        this.fHasMappingStruct = true;
        int count = def.Columns.Count - 1;
        int i = 0;
        if (i <= count)
        {
          // Column references keep the definition's column order, and later methods rely on that
          // order for positional field and parameter arrays.
          for (; i <= count; ++i)
          {
            this.fColumnReferences.Add(new Elrevia.Eco.Persistence.ORMapping.ColumnReference(this.Alias, def.Columns[i]));
          }
        }
      }
    }

    /// <summary>
    /// Uses the same index lookup as GetValue: the member value at MemberIndex, or null when the
    /// index is -1.
    /// </summary>
    public System.Object GetEnsuredValue(ObjectContents ObjContents)
    {
      System.Object result;
      if (this.MemberIndex != -1)
      {
        result = ObjContents.GetMember(this.MemberIndex);
      }
      else
      {
        result = null;
      }
      return result;
    }

    public System.Object GetValue(ObjectContents ObjContents)
    {
      System.Object result;
      if (this.MemberIndex != -1)
      {
        result = ObjContents.GetMember(this.MemberIndex);
      }
      else
      {
        result = null;
      }
      return result;
    }

    /// <summary>
    /// A member counts as dirty when its slot in the contents is marked assigned.
    /// </summary>
    public virtual bool IsDirty(ObjectContents ObjContents)
    {
      var result = ObjContents.IsMemberAssigned(this.MemberIndex);
      return result;
    }

    /// <summary>
    /// Defaults to true; when an override returns false, ValueFromQuery leaves the contents
    /// untouched.
    /// </summary>
    public virtual bool ShouldFetch(ObjectContents ObjContents)
    {
      var result = true;
      return result;
    }

    /// <summary>
    /// Defaults to an empty string for mappers that have no boolean representation.
    /// </summary>
    [BrowsableAttribute(false)]
    public virtual string BooleanTrueString
    {
      get
      {
        string result = "";
        return result;
      }
    }

    /// <summary>
    /// No-op defaults, so mappers without their own storage add nothing to scripts or databases.
    /// </summary>
    public virtual void GenerateDatabaseScript(StringCollection Script)
    {
    }

    public virtual void CreatePersistentStorage(Elrevia.Eco.Persistence.Connection.IDatabase Database)
    {
    }

    /// <summary>
    /// Create, delete and update throw NotSupportedException unless a custom mapper overrides them.
    /// </summary>
    public virtual void PMCreate(Elrevia.Eco.Persistence.Connection.IDatabase Database, ObjectIdCollection IdList, Datablock ValueSpace, IdTranslationList TranslationList)
    {
      throw new System.NotSupportedException(string.Format(CultureInfo.CurrentCulture, Elrevia.Eco.Internal.Units.BoldPMConsts.sCallToAbstractMethodOnCustomMapper, this.GetType().Name, "PMCreate"));
    }

    public virtual void PMDelete(Elrevia.Eco.Persistence.Connection.IDatabase Database, ObjectIdCollection IdList, Datablock ValueSpace, IdTranslationList TranslationList)
    {
      throw new System.NotSupportedException(string.Format(CultureInfo.CurrentCulture, Elrevia.Eco.Internal.Units.BoldPMConsts.sCallToAbstractMethodOnCustomMapper, this.GetType().Name, "PMDelete"));
    }

    /// <summary>
    /// Fetches this member's columns for IdList, one block at a time, and writes each row into
    /// ValueSpace. Any ids that need exactification are resolved only after all blocks have been
    /// read.
    /// </summary>
    public virtual void PMFetch(Elrevia.Eco.Persistence.Connection.IDatabaseCollection Databases, ObjectIdCollection IdList, Datablock ValueSpace, System.Int32 FetchMode, IdTranslationList TranslationList, Datablock FailureList)
    {
      TInexactIdList RequiresExactification = new TInexactIdList();
      Elrevia.Eco.DataRepresentation.IdTranslationList WinningTranslations;

      // Actual fetching
      var MemberIds = IdList.Clone();
      // The clone is consumed block by block, so IdList stays intact for the timestamp used at
      // exactification.
      Elrevia.Eco.Persistence.Connection.IDatabase Db = Databases.GetDatabase(this.ObjectPersistenceMapper.DbName);
      Elrevia.Eco.Persistence.Connection.IQuery Query = Db.GetQuery();
      Elrevia.Eco.Persistence.Connection.IField[] IdFields = null;
      try
      {
        while (!MemberIds.IsEmpty)
        {
          TSelectQuery SelectQuery = new TSelectQuery(Db.Config);
          // Takes at most FetchBlockSize ids per query; for example, 250 ids with a block size of
          // 100 give three queries of 100, 100 and 50.
          Elrevia.Eco.DataRepresentation.ObjectIdCollection Ids = MemberIds.ExtractIds(Db.Config.FetchBlockSize);
          int count = this.ColumnReferences.Count - 1;
          int i = 0;
          if (i <= count)
          {
            for (; i <= count; ++i)
            {
              SelectQuery.Columns.Add(this.ColumnReferences[i]);
            }
          }

          // Timestamp
          if (this.ObjectPersistenceMapper.Versioned)
          {
            // Versioned classes restrict rows by the timestamp of one id from the block, using the
            // owner's start and stop time aliases.
            SelectQuery.SetTimeStampCondition(Ids.Any.Timestamp, this.ObjectPersistenceMapper.StartTimeAlias, this.ObjectPersistenceMapper.StopTimeAlias);
          }

          string Sql = SelectQuery.GenerateSql(Ids, null, this.ObjectPersistenceMapper.IdMapper, true, this.ObjectPersistenceMapper.fPrimaryAlias, Query);
          Query.AssignSqlText(Sql);
          Query.Open();
          try
          {
            while (!Query.Eof)
            {
              // The first KeyColumnCount result columns are read positionally as the id key; the
              // member columns follow by name.
              IdFields = new Elrevia.Eco.Persistence.Connection.IField[System.Math.Max(0, this.ObjectPersistenceMapper.IdKey.KeyColumnCount)];
              int icount1 = this.ObjectPersistenceMapper.IdKey.KeyColumnCount - 1;
              int i1 = 0;
              if (i1 <= icount1)
              {
                for (int i_1 = i1; i_1 <= icount1; ++i_1)
                {
                  IdFields[i_1] = Query[i_1];
                }
              }

              Elrevia.Eco.DataRepresentation.ObjectId ObjId = this.ObjectPersistenceMapper.IdMapper.IdFromFields(IdFields, this.ObjectPersistenceMapper.IdKey.Attributemappings, this.ObjectPersistenceMapper.TopSortedIndex, Ids.Any.Timestamp);
              // Maps the row's id back to the id instance that was requested, so contents are
              // stored under the caller's id. A row matching no requested id throws.
              Elrevia.Eco.DataRepresentation.ObjectId OriginalObjectId = Ids.IdById(ObjId);
              if (OriginalObjectId == null)
              {
                throw new EBoldInternal("%s.PMFetch: Database returned object we didn't ask for (ID: %d)", new System.Object[] { this.GetType().Name, Query[0].AsInt32 }, EcoException.EcoExceptionFlags.None);
              }

              this.ValueFromQuery(ValueSpace.GetEnsuredObjectContents(OriginalObjectId), RequiresExactification, Query);
              Query.Next();
            }
          }
          finally
          {
            // Each block's query is closed even when reading a row fails, and the query object is
            // released once after all blocks.
            Query.Close();
          }
        }

        // Exactification
        WinningTranslations = new Elrevia.Eco.DataRepresentation.IdTranslationList();
        // Inexact ids collected while reading are resolved in one pass, and the resulting
        // translations are applied to the whole ValueSpace.
        this.SystemPersistenceMapper.Exactify(Databases, RequiresExactification, WinningTranslations, IdList.Any.Timestamp);
        ValueSpace.ApplyTranslationList(WinningTranslations);
      }
      finally
      {
        Db.ReleaseQuery(Query);
      }
    }

    public virtual void PMUpdate(Elrevia.Eco.Persistence.Connection.IDatabase Database, ObjectIdCollection IdList, Datablock ValueSpace, IdTranslationList TranslationList)
    {
      throw new System.NotSupportedException(string.Format(CultureInfo.CurrentCulture, Elrevia.Eco.Internal.Units.BoldPMConsts.sCallToAbstractMethodOnCustomMapper, this.GetType().Name, "PMUpDate"));
    }

    /// <summary>
    /// Derived mappers override this to turn fields, ordered as ColumnReferences, into the member
    /// value; ids that need exactification go into RequiresExactification for PMFetch to resolve.
    /// </summary>
    public virtual void ValueFromFields(ObjectContents ObjContents, TInexactIdList RequiresExactification, params Elrevia.Eco.Persistence.Connection.IField[] Fields)
    {
      Fields = ((Elrevia.Eco.Persistence.Connection.IField[]) (Fields.Clone()));
      throw new EcoException(string.Format(CultureInfo.CurrentCulture, Elrevia.Eco.Internal.Units.BoldCommonConst.sAbstractError, this.GetType().Name, "ValueFromFields"));
    }

    /// <summary>
    /// Performs the same name-based column lookup as CompareFieldsForMember, but reports a missing
    /// column with this method's name before delegating to ValueFromFields.
    /// </summary>
    public virtual void ValueFromQuery(ObjectContents ObjContents, TInexactIdList RequiresExactification, Elrevia.Eco.Persistence.Connection.IDataSet DataSet)
    {
      if (this.ShouldFetch(ObjContents))
      {
        Elrevia.Eco.Persistence.Connection.IField[] Fields = new Elrevia.Eco.Persistence.Connection.IField[System.Math.Max(0, ColumnReferences.Count)];
        Elrevia.Eco.Persistence.Connection.IField Field;
        {
          int count1 = this.ColumnReferences.Count - 1;
          int i = 0;
          if (i <= count1)
          {
            for (; i <= count1; ++i)
            {
              Field = DataSet.FieldByName(this.ColumnReferences[i].Column.Name);
              if (Field != null)
              {
                Fields[i] = Field;
              }
              else
              {
                throw new EBoldInternal(Elrevia.Eco.Internal.Units.BoldPMConsts.sSomeColumnsNotFoundInTable, new System.Object[] { this.GetType().Name, "ValueFromQuery", i, this.ColumnReferences[i].Column.SqlName }, EcoException.EcoExceptionFlags.None);
              }
            }
          }
        }

        this.ValueFromFields(ObjContents, RequiresExactification, Fields);
      }
    }

    /// <summary>
    /// Derived mappers override this to fill Params, which are ordered as ColumnReferences, from
    /// the object contents.
    /// </summary>
    public virtual void ValueToParams(ObjectContents ObjContents, Datablock ValueSpace, IDataParameter[] Params, IdTranslationList TranslationList, TDatabaseCollection Databases)
    {
      throw new EcoException(string.Format(CultureInfo.CurrentCulture, Elrevia.Eco.Internal.Units.BoldCommonConst.sAbstractError, this.GetType().Name, "ValueToParams"));
    }

    /// <summary>
    /// Collects one parameter per mapped column by column name, in ColumnReferences order, and lets
    /// ValueToParams write the values into them.
    /// </summary>
    public void ValueToQuery(ObjectContents ObjContents, Datablock ValueSpace, Elrevia.Eco.Persistence.Connection.IExecQuery Query, IdTranslationList TranslationList, TDatabaseCollection Databases)
    {
      IDataParameter[] Params = new System.Data.IDataParameter[System.Math.Max(0, ColumnReferences.Count)];
      {
        int count1 = this.ColumnReferences.Count - 1;
        int i = 0;
        if (i <= count1)
        {
          for (; i <= count1; ++i)
          {
            Params[i] = Query.ParamByName(this.ColumnReferences[i].Column.Name);
          }
        }
      }

      this.ValueToParams(ObjContents, ValueSpace, Params, TranslationList, Databases);
    }

    [BrowsableAttribute(false)]
    public bool AllowNull
    {
      get
      {
        bool result = this.fAllowNull;
        return result;
      }
    }

    [BrowsableAttribute(false)]
    public System.Type ContentType
    {
      get
      {
        System.Type result = this.fContentType;
        return result;
      }
    }

    [BrowsableAttribute(false)]
    public bool CustomCreateUpDate
    {
      get
      {
        bool result = this.fCustomCreateUpDate;
        return result;
      }
    }

    [BrowsableAttribute(false)]
    public bool CustomFetch
    {
      get
      {
        bool result = this.fCustomFetch;
        return result;
      }
    }

    [BrowsableAttribute(false)]
    public bool DelayedFetch
    {
      get
      {
        bool result = this.fDelayedFetch;
        return result;
      }
    }

    [BrowsableAttribute(false)]
    public string ExpressionName
    {
      get
      {
        string result = this.fExpressionname;
        return result;
      }
    }

    [BrowsableAttribute(false)]
    public bool IsStoredInObject
    {
      get
      {
        bool result = this.fIsStoredInObject;
        return result;
      }
    }

    [BrowsableAttribute(false)]
    public System.Int32 MemberIndex
    {
      get
      {
        System.Int32 result = this.fMemberIndex;
        return result;
      }
    }

    /// <summary>
    /// The setter lets other code override the inheritance flag computed in the constructor.
    /// </summary>
    [BrowsableAttribute(false)]
    public bool IsInherited
    {
      get
      {
        bool result = this.fIsInherited;
        return result;
      }
      set => this.fIsInherited = value;
    }

    [BrowsableAttribute(false)]
    public string ModeledDefaultDbValue
    {
      get
      {
        string result = this.fModeledDefaultDbValue;
        return result;
      }
    }

    [BrowsableAttribute(false)]
    public TBoldObjectPersistenceMapper ObjectPersistenceMapper
    {
      get
      {
        var result = this.fObjectPersistenceMapper;
        return result;
      }
    }

    /// <summary>
    /// Delegates to the virtual GetSupportsPolymorphicFetch so subclasses can change the answer.
    /// </summary>
    [BrowsableAttribute(false)]
    public bool SupportsPolymorphicFetch
    {
      get
      {
        bool result = GetSupportsPolymorphicFetch();
        return result;
      }
    }

    /// <summary>
    /// Resolved on each read through the owning object mapper rather than cached.
    /// </summary>
    [BrowsableAttribute(false)]
    public TBoldSystemPersistenceMapper SystemPersistenceMapper
    {
      get
      {
        TBoldSystemPersistenceMapper result = GetSystemPersistenceMapper();
        return result;
      }
    }

    [BrowsableAttribute(false)]
    public bool HasMappingStruct
    {
      get
      {
        bool result = fHasMappingStruct;
        return result;
      }
    }

    [BrowsableAttribute(false)]
    public Elrevia.Eco.Persistence.ORMapping.AliasDefinition Alias
    {
      get
      {
        Elrevia.Eco.Persistence.ORMapping.AliasDefinition result = this.fAlias;
        return result;
      }
    }

    /// <summary>
    /// Null until BuildMappingStructs runs; callers that index into it need that call first.
    /// </summary>
    [BrowsableAttribute(false)]
    public Elrevia.Eco.Persistence.ORMapping.ColumnReferenceCollection ColumnReferences
    {
      get
      {
        Elrevia.Eco.Persistence.ORMapping.ColumnReferenceCollection result = this.fColumnReferences;
        return result;
      }
    }

    [BrowsableAttribute(false)]
    public bool ColumnsCoveredByKey
    {
      get
      {
        bool result = this.fColumnsCoveredByKey;
        return result;
      }
    }

    [BrowsableAttribute(false)]
    public bool IsDbAssigned
    {
      get
      {
        bool result = this.fIsDbAssigned;
        return result;
      }
    }

    [BrowsableAttribute(false)]
    public bool IsFrozen
    {
      get
      {
        bool result = this.fIsFrozen;
        return result;
      }
    }

    /// <summary>
    /// Defaults to false; pseudo members override it.
    /// </summary>
    [BrowsableAttribute(false)]
    public virtual bool IsPseudoMember
    {
      get
      {
        bool result = false;
        return result;
      }
    }

    /// <summary>
    /// Delegates to TObjectHelper.Free with this instance.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
    public Elrevia.Delphi.DelphiClassRef ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// Class-level helpers take a MapperClass reference as Self and delegate to the matching
    /// TObjectHelper routine.
    /// </summary>
    [TMethod((uint)0x04)]
    public static string ClassName(MapperClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod((uint)0x04)]
    public static System.Boolean ClassNameIs(MapperClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod((uint)0x04)]
    [return: TAliasType(typeof(DelphiClassRef))]
    public static DelphiClassRef ClassParent(MapperClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod((uint)0x04)]
    public static System.Type ClassInfo(MapperClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod((uint)0x04)]
    public static System.Boolean InheritsFrom(MapperClass Self, DelphiClassRef AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod((uint)0x04)]
    public static System.Reflection.MemberInfo MethodAddress(MapperClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod((uint)0x04)]
    public static string MethodName(MapperClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Forces BoldPMappers' static initializer to run before this type is first used.
    /// </summary>
    static TBoldMemberPersistenceMapper()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPMappers).TypeHandle);
    }
  }

    /// <summary>The class reference of TBoldMemberPersistenceMapper.</summary>
    public class MapperClass : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Class reference bound to the TBoldMemberPersistenceMapper type, used as Self by the
        /// static helpers.
        /// </summary>
        public MapperClass() : base(typeof(TBoldMemberPersistenceMapper)) { }
    }
}
