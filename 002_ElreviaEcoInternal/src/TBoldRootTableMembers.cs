/*
 * Maps an object's optimistic-locking timestamp to one integer column, on top of two abstract
 * pass-through bases for single-column root-table members. BuildMappingStructs must run first,
 * because it looks up the Int32 column mapper that ValueToParams and ValueFromFields use. The
 * member is a pseudo-member that reports itself dirty for every object. It is fetched only when
 * the owning class uses timestamp locking.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Eco.DataRepresentation;
    using Elrevia.Eco.Persistence;
    using Elrevia.Eco.Persistence.Connection;
    using Elrevia.Eco.Persistence.ORMapping;
    using Elrevia.Eco.UmlRt;
    using Elrevia.Eco.Ocl.ParserCore;
    using Elrevia.Eco.Internal.Units;

    

   [TUnitName("Elrevia.Eco.Internal.BoldPMappers")]
   public abstract class TBoldRootTableMembers : TBoldSingleColumnMember
    {
        static TBoldRootTableMembers()
        {
            // Forces the Units.BoldPMappers type initializer to run before this class is first
            // used.
            RuntimeHelpers.RunClassConstructor(typeof(Units.BoldPMappers).TypeHandle);
        }

        public TBoldRootTableMembers(IClass umlClass, TBoldObjectPersistenceMapper Owner, [In] int MemberIndex, IStructuralFeature StructuralFeature) : base (umlClass, Owner, MemberIndex, StructuralFeature)
        {
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldPMappers")]
    public abstract class TBoldSingleColumnMember : TBoldMemberPersistenceMapper
    {
        static TBoldSingleColumnMember()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.BoldPMappers).TypeHandle);
        }

        public TBoldSingleColumnMember(IClass umlClass, TBoldObjectPersistenceMapper Owner, [In] int MemberIndex, IStructuralFeature StructuralFeature)
            : base(umlClass, Owner, MemberIndex, StructuralFeature)
        {
        }
    }


    [TUnitName("Elrevia.Eco.Internal.BoldPMappers")]
    public class TBoldTimeStampMember : TBoldRootTableMembers
    {
        private ISingleColumnAttributemapping fInt32Mapper;

        /// <summary>
        /// Only the first field's integer is compared with the in-memory timestamp; ValueSpace and
        /// the translation list are not used. Field 7 against Timestamp 7 gives true.
        /// </summary>
        protected override bool CompareFields(ObjectContents ObjContents, IField[] Fields, Datablock ValueSpace, IdTranslationList TranslationList)
        {
            bool result;

            Fields = (IField[])Fields.Clone();
            result = Fields[0].AsInt32 == ObjContents.Timestamp;
            return result;
        }

        protected override bool SupportsComparingWithoutValue()
        {
            bool result;
            result = true;
            return result;
        }

        protected override string InitialExpressionName(IStructuralFeature StructuralFeature)
        {
            string result;
            result = "_ECOTIMESTAMP";
            return result;
        }
        
        /// <summary>
        /// Fetch is delayed unless the class's locking mode is TimeStamp. The value is marked as
        /// stored in the object with no content type, and the column's modeled default database
        /// value is "0".
        /// </summary>
        protected override void Init3fields(IStructuralFeature StructuralFeature, IClass umlClass, out bool DelayedFetch, out bool IsStoredInObject, out Type ContentType)
        {
            DelayedFetch = umlClass.EcoClass.OptimisticLockingMode != OptimisticLockingMode.TimeStamp;
            ContentType = null;
            IsStoredInObject = true;
            fModeledDefaultDbValue = "0";
        }
        
        protected override string PesudoMemberRootColumnName()
        {
            string result;
            result = BoldPMDefs.TIMESTAMPCOLUMN_NAME;
            return result;
        }

        /// <summary>
        /// The base mapping runs first; then the Int32 mapping is looked up by Int32's full type
        /// name in the mapper dictionary of the owning object mapper's database.
        /// </summary>
        public override void BuildMappingStructs(StructuralFeatureDefinition def, IDatabaseCollection Databases)
        {
            IDatabase Database;
            base.BuildMappingStructs(def, Databases);
            Database = Databases.GetDatabase(ObjectPersistenceMapper.DbName);
            fInt32Mapper = Database.Config.PersistenceMappers.GetMapperDictionary().FindSingleColumnMappingByName(typeof(Int32).ToString());
        }

        public override bool IsPseudoMember { get
        {
            bool result;
            result = true;
            return result;
        } }

        public override bool IsDirty(ObjectContents ObjContents)
        {
            bool result;
            result = true;
            return result;
        }
        
        /// <summary>
        /// Fetching follows the owning object mapper's locking mode, agreeing with the delayed
        /// fetch chosen in Init3fields.
        /// </summary>
        public override bool ShouldFetch(ObjectContents ObjContents)
        {
            bool result;
            result = ObjectPersistenceMapper.fOptimisticLockingMode == OptimisticLockingMode.TimeStamp;
            return result;
        }
        
        /// <summary>
        /// The database's current timestamp is used when it is not -1; otherwise the object's
        /// timestamp plus one is used. Timestamp 41 with no current timestamp writes 42, while a
        /// current timestamp of 100 writes 100. The written value is also recorded against the
        /// object id in the translation list.
        /// </summary>
        public override void ValueToParams(ObjectContents ObjContents, Datablock ValueSpace, IDataParameter[] Params, IdTranslationList TranslationList, TDatabaseCollection Databases)
        {
            int DatabaseTimeStamp;
            TDatabaseRT Database;
            Database = Databases.GetDatabaseRT(ObjectPersistenceMapper.DbName);
            if (Database.CurrentTimeStamp != -1)
                DatabaseTimeStamp = Database.CurrentTimeStamp;
            else
                DatabaseTimeStamp = ObjContents.Timestamp + 1;
            fInt32Mapper.ValueToParameter(TBoxedInteger.Box(DatabaseTimeStamp), Params[0]);
            TranslationList.AddTimestampTranslation(ObjContents.ObjectId, DatabaseTimeStamp);
        }
        
        /// <summary>
        /// The first field's value is converted through the Int32 column mapper, so
        /// BuildMappingStructs must have set fInt32Mapper.
        /// </summary>
        public override void ValueFromFields(ObjectContents ObjContents, TInexactIdList RequiresExactification, params IField[] Fields)
        {
            Fields = (IField[])Fields.Clone();
            ObjContents.Timestamp = (Int32)fInt32Mapper.ColumnToValue(Fields[0].Value);
        }
        
        
        static TBoldTimeStampMember()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.BoldPMappers).TypeHandle);
        }



        public TBoldTimeStampMember(IClass umlClass, TBoldObjectPersistenceMapper Owner, [In] int MemberIndex, IStructuralFeature StructuralFeature)
            : base(umlClass, Owner, MemberIndex, StructuralFeature)
    {
            
        }
    }

}
