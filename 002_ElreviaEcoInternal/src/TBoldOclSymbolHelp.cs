/*
 * Builds the OCL types of the model's predefined types once, in the constructor, and hands them
 * out through properties; the collection types are derived on request from them. Values are made
 * by wrapping a .NET value in a constant from VariableFactory and giving it to the node as owned,
 * so VariableFactory must be set before any MakeNew or CreateNew call. Values are read by taking
 * the element's AsObject and converting it with the invariant culture, which keeps the parsing of
 * text independent of the current culture.
 */
namespace Elrevia.Eco.Internal
{
	using System;
	using System.Globalization;
	using Elrevia.Delphi;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Ocl.Support;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// What the OCL operations, the semantic checker and the evaluator share: the OCL types of the
	/// model's predefined types, the services of the ecospace (set when the OCL service is joined
	/// to it), and the making and reading of the values the expression nodes carry.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldOcl")]
	public class TBoldOclSymbolHelp : IOclOperationSupport
	{
		private readonly IEcoTypeSystem fModel;
		private readonly IOclService fOclService;
		/// <summary>
		/// A field stays null when the model lacks that predefined type.
		/// </summary>
		private readonly TOclType fBooleanType, fByteType, fSByteType, fInt64Type, fInt16Type, fUInt16Type, fIntegerType;
		private readonly TOclType fRealType, fDecimalType, fTimeSpanType, fDateTimeType, fStringType, fOclSortDirection;

		/// <summary>CanEvaluate tells whether the model has every predefined type evaluation needs.</summary>
		public TBoldOclSymbolHelp(IEcoTypeSystem Model, IOclService OclService, ref bool CanEvaluate)
		{
			fModel = Model;
			fOclService = OclService;
			IEcoPredefinedTypes types = Model.PredefinedTypes;
			fBooleanType = TypeOf(types.Boolean);
			fByteType = TypeOf(types.Byte);
			fSByteType = TypeOf(types.SByte);
			fInt64Type = TypeOf(types.Int64);
			fInt16Type = TypeOf(types.Int16);
			fUInt16Type = TypeOf(types.UInt16);
			fIntegerType = TypeOf(types.Int32);
			fRealType = TypeOf(types.Double);
			fDecimalType = TypeOf(types.Decimal);
			fTimeSpanType = TypeOf(types.TimeSpan);
			fDateTimeType = TypeOf(types.DateTime);
			fStringType = TypeOf(types.String_);
			fOclSortDirection = TypeOf(types.OclSortDirection);
			// Only these six types are required; Byte, SByte, Int16, UInt16, Int64, Decimal and
			// the sort direction type may be missing, which leaves their properties null.
			CanEvaluate = (fBooleanType != null) && (fIntegerType != null) && (fRealType != null) && (fStringType != null)
				&& (fDateTimeType != null) && (fTimeSpanType != null);
		}

		private static TOclType TypeOf(IClassifier Classifier)
		{
			// A missing classifier gives null rather than a type.
			return (Classifier == null) ? null : new TOclType(Classifier);
		}

		private static IOclType ListOf(TOclType ElementType)
		{
			// Null when the element type is missing, so the list type properties can also be null.
			return (ElementType == null) ? null : ElementType.CollectionType();
		}

		public IEcoTypeSystem Model { get { return fModel; } }
		public IOclType BooleanType { get { return fBooleanType; } }
		public IOclType ByteType { get { return fByteType; } }
		public IOclType SByteType { get { return fSByteType; } }
		public IOclType Int64Type { get { return fInt64Type; } }
		public IOclType Int16Type { get { return fInt16Type; } }
		public IOclType UInt16Type { get { return fUInt16Type; } }
		public IOclType IntegerType { get { return fIntegerType; } }
		public IOclType RealType { get { return fRealType; } }
		public IOclType DecimalType { get { return fDecimalType; } }
		public IOclType TimeSpanType { get { return fTimeSpanType; } }
		public IOclType DateTimeType { get { return fDateTimeType; } }
		public IOclType StringType { get { return fStringType; } }
		/// <summary>
		/// These types do not depend on the model and come from TOclType itself.
		/// </summary>
		public IOclType ListType { get { return TOclType.AnyListType(); } }
		public IOclType ObjectType { get { return TOclType.AnyObjectType(); } }
		public IOclType TypeType { get { return TOclType.TypeType(); } }
		public IOclType AnyType { get { return TOclType.AnyType(); } }
		public IOclType OclSortDirection { get { return fOclSortDirection; } }
		public IOclType EnumLiteralType { get { return TOclType.EnumLiteralType(); } }
		/// <summary>
		/// Derived on each read from the stored element type; null when that type is missing.
		/// </summary>
		public IOclType NumericListType { get { return ListOf(fRealType); } }
		public IOclType DecimalListType { get { return ListOf(fDecimalType); } }
		public IOclType TimeSpanListType { get { return ListOf(fTimeSpanType); } }
		public IOclType DateTimeListType { get { return ListOf(fDateTimeType); } }
		public IOclType StringListType { get { return ListOf(fStringType); } }
		/// <summary>
		/// Gives the same any-list type as ListType.
		/// </summary>
		public IOclType ConstraintListType { get { return TOclType.AnyListType(); } }
		public IOclType ObjectListType { get { return TOclType.ObjectListType(); } }

		/// <summary>
		/// Not set in the constructor; the service properties are assigned after construction.
		/// </summary>
		public IVariableFactoryService VariableFactory { get; set; }
		public IExternalIdService ExternalIdService { get; set; }
		public IOclService OclService { get { return fOclService; } }
		public IExtentService ExtentService { get; set; }
		public IVersionService VersionService { get; set; }
		public IObjectFactoryService ObjectFactory { get; set; }
		public IUndoService UndoService { get; set; }
		public IPersistenceService PersistenceService { get; set; }

		public IElement CreateNewConstant(IOclType type, object initialValue)
		{
			return VariableFactory.CreateConstant(type.UMLType, initialValue);
		}

		public IElement CreateNewVariable(IOclType type)
		{
			return VariableFactory.CreateVariable(type.UMLType);
		}

		public IElement CreateNewSimpleVariable(ISimpleType type)
		{
			return VariableFactory.CreateVariable(type);
		}

		/// <summary>
		/// The type used is the stored predefined one, e.g. MakeNewNumeric stores a double as the
		/// model's Double type and MakeNewInteger stores an int as Int32.
		/// </summary>
		public void MakeNewNumeric(IOclValue node, double value) { node.SetOwnedElement(CreateNewConstant(fRealType, value)); }
		public void MakeNewDecimal(IOclValue node, decimal value) { node.SetOwnedElement(CreateNewConstant(fDecimalType, value)); }
		public void MakeNewTimeSpan(IOclValue node, TimeSpan value) { node.SetOwnedElement(CreateNewConstant(fTimeSpanType, value)); }
		public void MakeNewDateTime(IOclValue node, DateTime value) { node.SetOwnedElement(CreateNewConstant(fDateTimeType, value)); }
		public void MakeNewBoolean(IOclValue node, bool value) { node.SetOwnedElement(CreateNewConstant(fBooleanType, value)); }
		public void MakeNewInteger(IOclValue node, int value) { node.SetOwnedElement(CreateNewConstant(fIntegerType, value)); }
		public void MakeNewInt64(IOclValue node, long value) { node.SetOwnedElement(CreateNewConstant(fInt64Type, value)); }
		public void MakeNewString(IOclValue node, string value) { node.SetOwnedElement(CreateNewConstant(fStringType, value)); }

		private static object ValueOf(IOclValue node)
		{
			// No element reads as null, which the Convert calls below turn into a default: false,
			// 0, DateTime.MinValue or an empty string.
			return (node.Element == null) ? null : node.Element.AsObject;
		}

		public bool GetAsBoolean(IOclValue node) { return Convert.ToBoolean(ValueOf(node), CultureInfo.InvariantCulture); }
		public int GetAsInteger(IOclValue node) { return Convert.ToInt32(ValueOf(node), CultureInfo.InvariantCulture); }
		public long GetAsInt64(IOclValue Node) { return Convert.ToInt64(ValueOf(Node), CultureInfo.InvariantCulture); }
		public DateTime GetAsDateTime(IOclValue node) { return Convert.ToDateTime(ValueOf(node), CultureInfo.InvariantCulture); }
		public TimeSpan GetAsTimeSpan(IOclValue node) { return GetAsTimeSpan(node.Element); }
		/// <summary>
		/// No element or a null value gives TimeSpan.Zero; any other value is unboxed directly, so
		/// it must already be a TimeSpan.
		/// </summary>
		public TimeSpan GetAsTimeSpan(IElement element) { return (element == null || element.AsObject == null) ? TimeSpan.Zero : (TimeSpan)element.AsObject; }
		public double GetAsNumeric(IOclValue node) { return GetAsNumeric(node.Element); }
		/// <summary>
		/// Text is parsed with the invariant culture, so "1.5" reads as 1.5 whatever the current
		/// culture; a value that cannot be converted throws.
		/// </summary>
		public double GetAsNumeric(IElement element) { return Convert.ToDouble((element == null) ? null : element.AsObject, CultureInfo.InvariantCulture); }
		public decimal GetAsDecimal(IOclValue node) { return GetAsDecimal(node.Element); }
		public decimal GetAsDecimal(IElement element) { return Convert.ToDecimal((element == null) ? null : element.AsObject, CultureInfo.InvariantCulture); }
		public string GetAsString(IOclValue node) { return Convert.ToString(ValueOf(node), CultureInfo.InvariantCulture); }

		public IElementCollection GetAsList(IOclValue node)
		{
			// Null when the node holds no element.
			return (node.Element == null) ? null : node.Element.GetAsCollection();
		}

		public IClassifier GetAsType(IOclValue bode)
		{
			// A node that is not a type node gives null.
			return bode.IsTypeNode ? bode.ClassifierValue : null;
		}

		/// <summary>
		/// An owned value moves to dest; a referenced one is cloned, so dest always owns what it
		/// holds.
		/// </summary>
		public void TransferOrClone(IOclValue source, IOclValue dest)
		{
			// Ownership is checked first, so an owned type node is transferred rather than
			// re-referenced.
			if (source.OwnsValue)
			{
				((TBoldOclNode)source).TransferValue(dest);
			}
			else if (source.IsTypeNode)
			{
				// A classifier is shared by reference, not cloned.
				dest.SetReferenceClassifier(source.ClassifierValue);
			}
			else if (source.Element == null)
			{
				// An absent value stays absent, as a null reference.
				dest.SetReferenceElement(null);
			}
			else
			{
				dest.SetOwnedElement(source.Element.CloneValue(false));
			}
		}

		/// <summary>The element's value converted by its own primitive type to toType.</summary>
		public object ConvertElement(IOclType toType, IElement Element)
		{
			object value = Element.AsObject;
			IPrimitiveType primitive = Element.UmlType as IPrimitiveType;
			// Conversion needs both a primitive source type and a target with a UML type;
			// otherwise the raw value is returned unchanged, e.g. an object-typed element gives
			// its AsObject as is.
			if ((primitive != null) && (toType.UMLType != null))
			{
				return primitive.EcoPrimitiveType.AssignConvertAsObject(value, toType.UMLType);
			}
			return value;
		}

		public IOclType GetOclTypeFor(IClassifier classifier)
		{
			// Creates a new TOclType on each call, unlike the predefined types, which are created
			// once.
			return new TOclType(classifier);
		}
	}
}
