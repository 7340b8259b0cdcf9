/*
 * For an expression in a classifier context, finds its result type, the structural feature it
 * refers to, and whether it is read only, each with an optional variable list. The service also
 * lists its installed OCL operations and installs new ones.
 */
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Services
{
	public interface ITypeService
	{
		IClassifier ExpressionType(
			string expression, IClassifier context, bool reRaise);

		IClassifier ExpressionType(
			string expression, IClassifier context, bool reRaise,
			IExternalVariableList variableList);

		IStructuralFeature ExpressionModelInfo(
			string expression, IClassifier context, bool reRaise);

		IStructuralFeature ExpressionModelInfo(
			string expression, IClassifier context, bool reRaise,
			IExternalVariableList variableList);

		bool ExpressionIsReadOnly(
			string expression, IClassifier context, bool reRaise);

		bool ExpressionIsReadOnly(
			string expression, IClassifier context, bool reRaise,
			IExternalVariableList variableList);


		IOclOperation[] InstalledOclOperations { get; }
		void InstallOperation(IOclOperation operation);
	}
}
