/*
 * Gives OCL operations the model, the predefined OCL types, the Eco services, and helpers to
 * build, read and convert values. Operations receive it through IOclOperation.Initialize, so these
 * members are what an operation can draw on while checking or evaluating.
 */
using System;

using Elrevia.Eco;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Ocl.Support {
	public interface IOclOperationSupport {
		IEcoTypeSystem Model { get; }
		IOclType BooleanType { get; }
		IOclType ByteType { get; }
		IOclType SByteType { get; }
		IOclType Int64Type { get; }
		IOclType Int16Type { get; }
		IOclType UInt16Type { get; }
		IOclType IntegerType { get; }
		IOclType RealType { get; }
		IOclType DecimalType { get; }
		IOclType TimeSpanType { get; }
		IOclType DateTimeType { get; }
		IOclType StringType { get; }
		IOclType ListType { get; }
		IOclType ObjectType { get; }
		IOclType TypeType { get;}
		IOclType AnyType { get;}
		IOclType OclSortDirection { get; }
		IOclType EnumLiteralType{get;}

		IOclType NumericListType { get;}
		IOclType DecimalListType { get;}
		IOclType TimeSpanListType { get;}
		IOclType DateTimeListType { get;}
		IOclType StringListType { get;}
		IOclType ConstraintListType { get; }
		IOclType ObjectListType { get;}

		Services.IVariableFactoryService VariableFactory { get; }
		Services.IExternalIdService ExternalIdService { get; }
		Services.IOclService OclService {get;}
		Services.IExtentService ExtentService { get; }
		Services.IVersionService VersionService { get; }
		Services.IObjectFactoryService ObjectFactory { get; }
		Services.IUndoService UndoService { get;}

		/// <summary>
		/// CreateNewConstant takes an initial value while CreateNewVariable does not;
		/// CreateNewSimpleVariable takes an ISimpleType instead of an IOclType.
		/// </summary>
		IElement CreateNewConstant(IOclType type, object initialValue);
		IElement CreateNewVariable(IOclType type);
		IElement CreateNewSimpleVariable(ISimpleType type);
		/// <summary>
		/// The MakeNew methods write a typed value into an existing node; Numeric takes a double,
		/// while Decimal, Integer and Int64 have their own setters.
		/// </summary>
		void MakeNewNumeric(IOclValue node, double value);
		void MakeNewDecimal(IOclValue node, decimal value);
		void MakeNewTimeSpan(IOclValue node, TimeSpan value);
		void MakeNewDateTime(IOclValue node, DateTime value);
		void MakeNewBoolean(IOclValue node, bool value);
		void MakeNewInteger(IOclValue node, int value);
		void MakeNewInt64(IOclValue node, long value);
		void MakeNewString(IOclValue node, string value);
		/// <summary>
		/// The GetAs methods read a node back; TimeSpan, Numeric and Decimal also have overloads
		/// taking a bare IElement.
		/// </summary>
		bool GetAsBoolean(IOclValue node);
		int GetAsInteger(IOclValue node);
		long GetAsInt64(IOclValue Node);
		DateTime GetAsDateTime(IOclValue node);
		TimeSpan GetAsTimeSpan(IOclValue node);
		TimeSpan GetAsTimeSpan(IElement element);
		double GetAsNumeric(IOclValue node);
		double GetAsNumeric(IElement element);
		decimal GetAsDecimal(IOclValue node);
		decimal GetAsDecimal(IElement element);
		string GetAsString(IOclValue node);
		IElementCollection GetAsList(IOclValue node);
		IClassifier GetAsType(IOclValue bode);
		
		void TransferOrClone(IOclValue source, IOclValue dest);

		/// <summary>
		/// ConvertElement and GetOclTypeFor bridge between model classifiers or elements and OCL
		/// types.
		/// </summary>
		object ConvertElement(IOclType toType, IElement Element);
		IOclType GetOclTypeFor(IClassifier classifier);
	}
}
