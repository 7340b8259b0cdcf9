/*
 * Answers whether an object or property is dirty, and whether an object is new.
 */
namespace Elrevia.Eco.Services
{
	using Elrevia.Eco.ObjectRepresentation;

	public interface IStateService
	{
		bool IsDirty(IObject obj);

		bool IsDirty(IProperty prop);

		bool IsNew(IObject obj);
	}
}
