/*
 * Bundles what type determination draws on: the type system, the OCL, OCL-PS and action language
 * type services, the external variables and the static root type.
 */
namespace Elrevia.Eco.Services
{
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// Root context for expression type determination.
	/// </summary>
	public interface IStaticContext
	{
		IEcoTypeSystem TypeSystem{ get; }

		IOclTypeService OclTypeService { get; }

		IOclPsTypeService OclPsTypeService { get; }

		IActionLanguageTypeService ActionLanguageTypeService { get; }

		IExternalVariableList VariableList { get; }

		IClassifier StaticUmlType { get; }
	}
}
