/*
 * Maps model attributes and association ends to and from database columns and command parameters.
 * The generic attribute mapper hands all value conversion to its IAttributemapping: it copies
 * field values into an array in column order to build or compare a member value, and it writes a
 * value into parameters. The multi-link mapper records once whether an association end is ordered.
 * Its indirect subclass finds the association class and its end indexes at construction, then
 * stores and compares pairs of id lists, one for link objects and one for remote objects.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Exceptions;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Persistence.Connection;
using System.Data;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Internal.Units;
namespace Elrevia.Eco.Internal
{
	public class TBoldGenericAttributeMapper : TBoldAbstractGenericAttributeMapper {
		/// <summary>
		/// Copies the first ColumnReferences.Count field values into an array in column order, and
		/// the mapping decides whether they equal the member's ensured value. Fields must hold at
		/// least that many entries.
		/// </summary>
		protected override bool CompareFields(ObjectContents ObjContents, IField[] Fields, Datablock ValueSpace, IdTranslationList TranslationList) {
			Fields = (IField[])Fields.Clone();
			bool theResult;
			Object[] CompareColumns = new Object[ColumnReferences.Count];
			for (int I = 0; I <= ColumnReferences.Count - 1; I++) {
				CompareColumns[I] = Fields[I].Value;
			}
			theResult = fMapping.IsEqual(GetEnsuredValue(ObjContents), CompareColumns);
			return theResult;
		}
		
		/// <summary>
		/// Uses the same column order as CompareFields. Any exception, including an index error
		/// from too few fields, becomes an EcoException naming the owning object mapper, this
		/// mapper, the exception type and its text.
		/// </summary>
		public override void ValueFromFields(ObjectContents ObjContents, TInexactIdList RequiresExactification, params IField[] Fields) {
			Fields = (IField[])Fields.Clone();
			try {
				Object[] Columns = new object[ColumnReferences.Count];
				for (int I = 0; I <= ColumnReferences.Count - 1; I++) {
					Columns[I] = Fields[I].Value;
				}
				ObjContents.SetMember(MemberIndex, fMapping.ColumnsToValue(Columns));
			}
			catch (Exception e){
				throw new EcoException(BoldUtils.Format(BoldPMConsts.sErrorReadingQueryFields + "\r\n" + BoldPMConsts.sErrorString + "\r\n" + BoldPMConsts.sMessageString, new Object[]{this.ObjectPersistenceMapper.ExpressionName, this.ExpressionName, e.GetType().Name, e.ToString()}));
			}
		}

		/// <summary>
		/// Failures from the mapping are wrapped in the same message layout as in ValueFromFields.
		/// </summary>
		public override void ValueToParams(ObjectContents ObjContents, Datablock ValueSpace, IDataParameter[] Params, IdTranslationList TranslationList, TDatabaseCollection Databases) {
			try {
				fMapping.ValueToParameters(GetEnsuredValue(ObjContents),  Params);
			}
			catch (Exception e){
				throw new EcoException(BoldUtils.Format(BoldPMConsts.sErrorSettingQueryParams + "\r\n" + BoldPMConsts.sErrorString + "\r\n" + BoldPMConsts.sMessageString, new Object[]{this.ObjectPersistenceMapper.ExpressionName, this.ExpressionName, e.GetType().Name, e.ToString()}));
			}
		}

		/// <summary>
		/// Only mappings that store booleans as non-boolean values supply a true string; every
		/// other mapping yields an empty string.
		/// </summary>
		public override string BooleanTrueString{
			get
			{
				if (fMapping is INonBooleanBooleanMapping) 
					return  ((INonBooleanBooleanMapping)fMapping).TrueString;
				else 
					return "";
			}
		}

		public TBoldGenericAttributeMapper(AttributeDefinition AttributeDef, IClass umlClass, TBoldObjectPersistenceMapper Owner, int MemberIndex, IAttributemapping Mapping, IAttribute attr) :
			base(umlClass, Owner, MemberIndex, attr) {
			fMapping = Mapping;

			// When AttributeDef is null or has no columns the comparison is false, so fAllowNull
			// keeps its earlier value. Only the first column's AllowNull is read.
			if (AttributeDef?.Columns.Count >0) 
				fAllowNull = AttributeDef.Columns[0].AllowNull;
			// This line reads Columns.Count with the same null check used above.
			fColumnCount = AttributeDef?.Columns.Count ?? 0;
		}
		
		private IAttributemapping fMapping;
		private int fColumnCount;
	}

	public class TBoldIndirectMultiLinkDefaultMapper : TBoldMultiLinkDefaultMapper {
		/// <summary>
		/// The closest-end list becomes List1 and the remote-end list becomes List2.
		/// </summary>
		protected override void StuffValuesFromLists(ObjectContents ObjContents, int MemberIndex, ObjectIdList ListOfClosestEnd, ObjectIdList ListOfRemoteEnd) {
			ObjContents.SetMember(MemberIndex, new IndirectMultiAssociationEnd(ListOfClosestEnd, ListOfRemoteEnd));
		}

		/// <summary>
		/// Only the List1 count is checked against the read list. When the end is ordered, each
		/// position must match after stored ids are translated to new ids. When it is unordered,
		/// each translated id only has to appear somewhere, so stored [A, A] against read [A, B]
		/// still passes.
		/// </summary>
		protected override bool CompareValuesToLists(ObjectId OwningId, AssociationEnd MemberInterface, ObjectIdList ListOfClosestEnd, ObjectIdList ListOfRemoteEnd, IdTranslationList TranslationList) {
			int i;
			bool theResult = ((IndirectMultiAssociationEnd)MemberInterface).List1.Count == ListOfClosestEnd.Count;
			if (theResult) {
				for (i = 0; i <= ((IndirectMultiAssociationEnd)MemberInterface).List1.Count - 1; i++) {
					if (Ordered) {
						theResult = theResult && ListOfClosestEnd[i].Equals(TranslationList.TranslateToNewId(((IndirectMultiAssociationEnd)MemberInterface).List1[i])) && ListOfRemoteEnd[i].Equals(TranslationList.TranslateToNewId(((IndirectMultiAssociationEnd)MemberInterface).List2[i]));
					} else {
						theResult = theResult && ListOfClosestEnd.Contains(TranslationList.TranslateToNewId(((IndirectMultiAssociationEnd)MemberInterface).List1[i])) && ListOfRemoteEnd.Contains(TranslationList.TranslateToNewId(((IndirectMultiAssociationEnd)MemberInterface).List2[i]));
					}
				}
			}
			return theResult;
		}

		public TBoldIndirectMultiLinkDefaultMapper(IClass umlClass, TBoldObjectPersistenceMapper Owner, [In] int MemberIndex, IAssociationEnd associationEnd) :
			base(umlClass, Owner, MemberIndex, associationEnd) {
			fIsIndirect = true;
			// The closest other end is the association class, and the two member indexes are its
			// ends pointing here and pointing away. The remote mapper index is that of the class
			// at the far end.
			IClass b = associationEnd.EcoAssociationEnd.AssociationClass;
			fClosestOtherEndObjectMapperIndex = b.EcoClass.InternalIndex;
			fClosestOtherEndMemberIndex = ((IEcoStructuralFeature)associationEnd.EcoAssociationEnd.AssociationClassEndPointingHere.EcoAssociationEnd).IndexInAllStructuralFeatures;
			fRemoteOtherEndObjectMapperIndex = associationEnd.EcoAssociationEnd.Class_.EcoClass.InternalIndex;
			fRemoteInnerLinkMemberIndex = ((IEcoStructuralFeature)associationEnd.EcoAssociationEnd.AssociationClassEndPointingAway.EcoAssociationEnd).IndexInAllStructuralFeatures;
		}

		public override TBoldObjectPersistenceMapper GetLinkClassObjectMapper() {
			// Looks up the association class's mapper by the index set in the constructor.
			TBoldObjectPersistenceMapper theResult = this[ClosestOtherEndObjectMapperIndex];
			return theResult;
		}
	}

	public abstract class TBoldMultiLinkDefaultMapper : TBoldNonEmbeddedLinkDefaultMapper {
		public override bool GetIsOrdered() {
			bool theResult = FOrdered;
			return theResult;
		}
		
		private bool FOrdered;

		public TBoldMultiLinkDefaultMapper(IClass umlClass, TBoldObjectPersistenceMapper Owner, [In] int MemberIndex, IAssociationEnd associationEnd) :
			base(umlClass, Owner, MemberIndex, associationEnd) {
			// Any ordering other than Ordered counts as unordered.
			FOrdered = associationEnd.Ordering == OrderingKind.Ordered;
		}
	}
}
