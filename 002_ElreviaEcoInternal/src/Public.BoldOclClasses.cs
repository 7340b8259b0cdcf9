/*
 * Enumerates OCL iterator kinds, collection kinds and argument conformance levels, and declares
 * access to an internal OCL type.
 */
namespace Elrevia.Eco.Internal
{
	public enum TBoldOCLIteratorSpecifier : byte
	{
		OclNoIterator,
		OclSelect,
		OclReject,
		OclCollect,
		OclIterate,
		OclExists,
		OclForAll,
		OclOrderBy,
		OclOrderDescending,
		OclOrderGeneric,
		OclUnique
	}

	public enum TBOCollectionKind : byte
	{
		OclSet,
		OclBag,
		OclSequence
	}

	public enum ArgumentConformanceStatus : byte
	{
		PerfectMatch,
		Conforms,
		DoesntConform
	}

	public interface IInternalTypeAccess
	{
		TOclType GetType();
	}

}
