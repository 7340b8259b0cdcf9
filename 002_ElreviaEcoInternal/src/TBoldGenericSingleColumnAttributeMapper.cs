/*
 * Persists one attribute in a single column and hands all value conversion to the
 * ISingleColumnAttributemapping supplied at construction. Reading converts the first field's value
 * and stores it at MemberIndex of the object contents. Writing puts the member's ensured value
 * into the first parameter, and comparison asks the mapping whether the two values are equal.
 * Conversion errors in either direction are rethrown as EcoException.
 */
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Internal;
using Elrevia.Delphi;
using Elrevia.Eco.Exceptions;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.UmlRt;
using System;
using System.Data;
using Elrevia.Eco.DataRepresentation;

namespace Elrevia.Eco.Internal
{
    [TUnitName("Elrevia.Eco.Internal.BoldPMappers")]
    public class TBoldGenericSingleColumnAttributeMapper : TBoldAbstractGenericAttributeMapper
    {
        private ISingleColumnAttributemapping fMapping;
        private int fColumnCount;

        /*	Methods		*/

        protected override bool CompareFields(ObjectContents ObjContents, IField[] Fields, Datablock ValueSpace, IdTranslationList TranslationList)
        {
            // Only Fields[0] is read, so the array must hold at least one field.
            Fields = (IField[])Fields.Clone();
            bool result = fMapping.IsEqual(GetEnsuredValue(ObjContents), Fields[0].Value);
            return result;
        }

        public override void ValueFromFields(ObjectContents ObjContents, TInexactIdList RequiresExactification, params IField[] Fields)
        {
            Fields = (IField[])Fields.Clone();
            try
            {
                ObjContents.SetMember(MemberIndex, fMapping.ColumnToValue(Fields[0].Value));
            }
            catch (Exception E)
            {
                Exception exc;
                exc = E;
                // Any failure, whether from ColumnToValue or SetMember, is replaced by an
                // EcoException. Its text fills the format strings with, in order, the object
                // mapper's expression name, this member's expression name, the exception type name
                // and the exception's full text. The original exception is not attached as an
                // inner exception.
                throw new EcoException(
                    BoldUtils.Format(
                        BoldPMConsts.sErrorReadingQueryField + "\r\n" +
                        BoldPMConsts.sErrorString + "\r\n" +
                            BoldPMConsts.sMessageString,
                        new object[] { this.ObjectPersistenceMapper.ExpressionName, ExpressionName, exc.GetType().Name, exc.ToString() }
                        )
                    );
            }
        }

        public override void ValueToParams(ObjectContents ObjContents, Datablock ValueSpace, IDataParameter[] Params, IdTranslationList TranslationList, TDatabaseCollection Databases)
        {
            try
            {
                // Only Params[0] is written, so at least one parameter must be supplied.
                fMapping.ValueToParameter(GetEnsuredValue(ObjContents), Params[0]);
            }
            catch (Exception E)
            {
                Exception exc;
                exc = E;
                throw new EcoException(
                    BoldUtils.Format(
                        BoldPMConsts.sErrorSettingQueryParam + "\r\n" +
                        BoldPMConsts.sErrorString + "\r\n" +
                            BoldPMConsts.sMessageString,
                        new object[] { this.ObjectPersistenceMapper.ExpressionName, ExpressionName, exc.GetType().Name, exc.ToString() }
                        )
                    );
            }
        }

        public override string BooleanTrueString { get
        {
            string result;
            // Only mappings that implement INonBooleanBooleanMapping supply a true string, and any
            // other mapping yields an empty string.
            if (fMapping is INonBooleanBooleanMapping)
            {
                result = ((INonBooleanBooleanMapping)fMapping).TrueString;
            }
            else
            {
                result = "";
            }
            return result;
        } }

        public bool UsesCompatibleMapping(ISingleColumnAttributemapping Mapping)
        {
            // Two mappings count as compatible when they have the same concrete runtime type; no
            // settings inside them are compared.
            bool result = Equals(fMapping.GetType(), Mapping.GetType());
            return result;
        }

        public override void CreatePersistentStorage(IDatabase Database)
        {
            base.CreatePersistentStorage(Database);
            // Auto-increment is applied after the base storage exists, and only for a member that
            // is not inherited. It uses the table's SQL name and the first column's SQL name.
            if (fMapping is IAutoIncAttributemapping && !IsInherited)
            {
                ((IAutoIncAttributemapping)fMapping).MakeColumnAutoInc(Alias.Table.SqlName, ColumnReferences[0].Column.SqlName, Database);
            }
        }

        public TBoldGenericSingleColumnAttributeMapper(AttributeDefinition AttributeDef, IClass umlClass, TBoldObjectPersistenceMapper Owner, int MemberIndex, ISingleColumnAttributemapping Mapping, IAttribute attr)
            : base(umlClass, Owner, MemberIndex, attr)
        {
            fMapping = Mapping;
            // The null-conditional skips a null AttributeDef, because a null count compared with 0
            // is false. Otherwise AllowNull comes from the first column, and with no columns
            // fAllowNull is left as it was.
            if (AttributeDef?.Columns.Count > 0)
            {
                fAllowNull = AttributeDef.Columns[0].AllowNull;
            }
            fColumnCount = 1;
        }
    }
}
