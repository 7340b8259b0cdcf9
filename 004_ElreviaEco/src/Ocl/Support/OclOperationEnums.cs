using System;

namespace Elrevia.Eco.Ocl.Support
{
	/// <summary>
	/// Flags enum, so values may be combined; All equals NonQuery | IsQuery.
	/// </summary>
	[Flags]
	public enum OclMethodsFilter
	{
		NonQuery	= 0x0001,
		IsQuery		= 0x0002,
		All			= NonQuery | IsQuery
	}

	/// <summary>
	/// Rule for deriving an operation's result type from its source and parameters.
	/// </summary>
	public enum OclResultTypeDeduceMethod
	{
		ExplicitType,					// no special deduction (non generic operations)
		LoopVariableType,				// the context variable belongs to the first parameter
		TypeOfSource,
		ListElementTypeOfSource,
		TypeOfFirstParam,
		TypeOfSecondParam,
		LeastCommonType_SourceAndFirstParam,
		LeastCommonType_FirstAndSecondParam,
		FirstParamAsSequence,
		ObjectListFromSourceType,
		MetaType,						// the first parameter contains the meta type
		TypeCast,						// source must be a type as in Set(Integer)
		SourceAsBag,
		SourceAsSet,
		SourceAsSequence,				
		SourceAsOrderedSet,

		// reserved
		ObjectListFromFirstParamType,
		// reserved
		Boolean_TypesMustShareDomain,

		/// <summary>
		/// New members belong here at the end, because adding earlier shifts the implicit values of
		/// those after them.
		/// </summary>
		ObjectFromSourceType

		
	}

	public enum OclSortDirection
	{
		ascending,
		descending
	}
}
