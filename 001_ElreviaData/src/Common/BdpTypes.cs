using System;

namespace Elrevia.Data.Common
{
	/// <summary>
	/// Logical data types of parameters and columns; the members from stFixed on are subtypes.
	/// Schema tables carry them as Int32 (ProviderType, ProviderSubType).
	/// </summary>
	public enum BdpType
	{
		Unknown = 0,
		String = 1,
		Int16 = 2,
		Int32 = 3,
		Int64 = 4,
		Float = 5,
		Double = 6,
		Decimal = 7,
		Date = 8,
		Time = 9,
		DateTime = 10,
		Boolean = 11,
		Blob = 12,
		Guid = 13,
		Object = 14,
		stFixed = 31,
		stMemo = 32,
		stBinary = 33
	}

	/// <summary>Which columns locate a row when an update or delete is generated.</summary>
	public enum BdpUpdateMode
	{
		All,
		Key,
		Changed
	}

	public enum BdpIsolation
	{
		ReadCommitted,
		RepeatableRead,
		DirtyRead,
		Serializable
	}

	/// <summary>Form of each entry in a generated column list.</summary>
	public enum ColumnListType
	{
		ColumnName,
		ParamName,
		NameEqParam,
		NameEqOldParam,
		ParamQuestion,
		NameEqQuestion
	}

	[Flags]
	public enum IndexType
	{
		NonUnique = 0,
		PrimaryKey = 1,
		Unique = 2
	}

	/// <summary>Which data a failed update keeps, as a BdpUpdateErrorEventArgs handler chooses.</summary>
	public enum BdpOnErrorData
	{
		eUseCurrentData
	}

	/// <summary>How processing goes on after a failed update.</summary>
	public enum BdpOnErrorProcess
	{
		eRetryWithKey
	}

	/// <summary>Properties read and written through ISQLMetaData.GetProperty and SetProperty.</summary>
	public enum MetaDataProps
	{
		QuoteObjects,
		ObjectName,
		SchemaName,
		QuotedObjectName,
		QualifiedName,
		ObjectQuoteChar,
		ObjectQuoteSuffix
	}
}
