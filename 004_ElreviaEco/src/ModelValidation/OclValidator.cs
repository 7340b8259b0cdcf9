/*
 * Type-checks OCL and action-language expressions in a model and reports type errors, bad contexts
 * and misplaced expressions as errors or hints. ValidateModel must be called first: it stores the
 * model, report, OCL type service and variable factory in fields that the other methods read. Each
 * Validate method gathers expressions from tagged values, constraints or state machines and passes
 * them to ValidateExpression. ValidateExpression resolves a context type, asks a type service for
 * the expression's type and checks that it conforms to the expected type. Reset clears the model,
 * report and OCL type service fields.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Services;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Support;
using Elrevia.Eco.Interfaces;

namespace Elrevia.Eco.ModelValidation
{
	/// <summary>
	/// Contains logic necessary to validate OCL-specific information in models.
	/// This class is responsible for ensuring that OCL types can be inferred at
	/// compile-time, and that derived expressions and constraints refer to
	/// actual model elements.
	/// </summary>
	public sealed class OclValidator : IModelValidator
	{
		#region Private fields
		/// <summary>
		/// Set by ValidateModel; used for predefined types and for looking up an attribute
		/// context's classifier by name.
		/// </summary>
		private IEcoTypeSystem m_model;
		private ValidationReport m_Reports;
		private IOclTypeService m_OclTypeService;
		/// <summary>
		/// These scope names go to sErrorHeader, so a message shows which kind of expression
		/// failed.
		/// </summary>
		private string Scope_DerivationOcl = "DerivationOCL";
		private string Scope_Constraint = "Constraint";
		private string Scope_DefaultStringRepresentation = "DefaultStringRepresentation";
		private string Scope_DerivationExpression = "DerivationExpression";
		private string Scope_Guard = "Guard";
		private string Scope_Effect = "Effect";
		private string Scope_Entry = "Entry";
		private string Scope_Exit = "Exit";
		/// <summary>
		/// Set by ValidateModel; GetParameterVariables uses it to build variable lists for
		/// transition expressions.
		/// </summary>
		private IVariableFactoryService m_VariableFactoryService;
		#endregion         

		#region IModelValidator Members

		/// <summary>
		/// Only stores references and checks nothing; the other methods call through these fields,
		/// so they depend on this call having run first.
		/// </summary>
		public void ValidateModel(IEcoTypeSystem model, ValidationArgs validationArgs)
		{
			if (validationArgs == null)
				throw new ArgumentNullException("validationArgs");
			m_model = model;
			m_Reports = validationArgs.Report;
			m_OclTypeService = validationArgs.OclTypeService;
			m_VariableFactoryService = validationArgs.VariableFactoryService;
		}

		/// <summary>
		/// Each constraint body, with surrounding double quotes trimmed, must type as Boolean in
		/// the given context; e.g. "\"self.age &gt; 0\"" is checked as self.age &gt; 0.
		/// </summary>
		private void ValidateConstraints(IModelElement element, IModelElement context)
		{
			foreach (IConstraint c in element.Constraints)
			{
				string constraintExpression = c.Body.Body.Trim('"');

				ValidateExpression(Scope_Constraint, element, context, constraintExpression, 
					m_model.PredefinedTypes.Boolean, m_OclTypeService);
			}
		}

		/// <summary>
		/// Overload with no external variables, used for everything but transition guards and
		/// effects.
		/// </summary>
		private void ValidateExpression(string scopeName, IModelElement element, IModelElement context, string expression, IClassifier elementTypeInfo, ITypeService typeService)
		{
			ValidateExpression(scopeName, element, context, expression, elementTypeInfo, typeService, null);
		}

		private void ValidateExpression(string scopeName, IModelElement element, IModelElement context, string expression, IClassifier elementTypeInfo, ITypeService typeService, IExternalVariableList variables)
		{
			IClassifier contextType;
			string errorHeader = InterfacesStringRes.sErrorHeader(scopeName);

			// A class is used as the context as is; an attribute context is replaced by the
			// classifier named after its type's ObjectType; any other context is reported and
			// nothing is type-checked.
			if (context is IClass)
				contextType = context as IClassifier;
			else if (context is IAttribute)
				contextType = m_model.GetClassifierByName ( (context as IAttribute).Type_.ObjectType.ToString() );
			else
			{
				m_Reports.AddError(InterfacesStringRes.sViolationMessage(errorHeader, InterfacesStringRes.sUnsupportedContextType(context.Name) ), element);
				return;
			}

			IClassifier contextElementType = null;
			try
			{
				// Type errors surface as exceptions and are reported here; the type then stays
				// null, so the conformance check below is skipped rather than adding a second
				// error.
				contextElementType = typeService.ExpressionType(expression, contextType, true, variables);
			} 
			catch(Exception e) 
			{
				m_Reports.AddError(InterfacesStringRes.sViolationMessageWithDesc(errorHeader, InterfacesStringRes.sMsgException, e.Message), element);
			}
			
			string eTypeInfoName;
			if (contextElementType != null)
				eTypeInfoName = contextElementType.Name;
			else
				eTypeInfoName = "(unknown)";

			// A null elementTypeInfo means no expected type, as for state entry, exit and
			// transition effects, so only the expression's own validity is checked then.
			if (elementTypeInfo != null && contextElementType != null && 
				!contextElementType.EcoClassifier.ConformsTo(elementTypeInfo))
				m_Reports.AddError(InterfacesStringRes.sViolationMessage(errorHeader, InterfacesStringRes.sTypeMismatch(elementTypeInfo.Name, eTypeInfoName)), element);
		}

		/// <summary>
		/// Matches feature names ignoring case and returns the first match or null; the caller
		/// compares exact case to report wrong casing.
		/// </summary>
		private IModelElement LocateModelElement(IClass class_, string featureName)
		{
			foreach(IFeature feature in class_.EcoClass.AllStructuralFeatures)
			{
				if (String.Compare(feature.Name, featureName, true, CultureInfo.InvariantCulture) == 0)
					return feature;
			}
			return null;
		}

		/// <summary>
		/// A multi-valued end expects the collection type of its element type; e.g. a 0..* end of
		/// type Order expects Order's CollectionType, a 0..1 end expects Order.
		/// </summary>
		private static IClassifier ElementTypeInfoFromAssociationEnd(IAssociationEnd associationEnd)
		{
			IClassifier elementTypeInfo = associationEnd.Type_;
			if (!associationEnd.Multiplicity.IsSingle)
				elementTypeInfo = elementTypeInfo.CollectionType;
			return elementTypeInfo;
		}

		private void ValidateDerivationExpressions(IClass class_, string derivationExpressions)
		{
			if (derivationExpressions == null || derivationExpressions.Length == 0)
				return;

			// Each entry has the form "name=expression" and is split at the first '='. An entry
			// with no '=' gives a one-item array and is reported as an error.
			StringCollection expressions = CommaTextSupport.CommaTextToStringCollection(derivationExpressions);
			foreach(string expression in expressions)
			{
				// The split limit of 2 keeps later '=' inside the expression: "Flag=a = b" gives
				// name "Flag" and expression "a = b".
				string[] nameAndExpression = expression.Split(new char[] {'='}, 2);
				if (nameAndExpression.Length < 2)
				{
					m_Reports.AddError(InterfacesStringRes.sViolationMessage(InterfacesStringRes.sErrorHeader(Scope_DerivationExpression), expression), class_);
					continue;
				}
				string name = nameAndExpression[0];
				string expr = nameAndExpression[1];
				IModelElement element = LocateModelElement(class_, name);
				// An unknown name is only a hint; a case mismatch is an error, but processing
				// continues either way.
				if (element == null)
					m_Reports.AddHint(InterfacesStringRes.sElementNameNotAnElement(name), class_);
				else if (element.Name != name)
					m_Reports.AddError(InterfacesStringRes.sElementNameHasWrongCase(name, element.Name), class_);

				// True only when the located element has its own non-empty DerivationOCL tagged
				// value.
				bool hasExpression = element != null && 
					EcoTaggedValues.DerivationOCL.GetValue(element.TaggedValues ,"") != "";
				IAttribute attribute = element as IAttribute;
				IAssociationEnd assocEnd = element as IAssociationEnd;
				// An attribute's expression is type-checked against its type only when it is
				// derived and has its own DerivationOCL; otherwise a hint is added.
				if (attribute != null)
				{
					if (!attribute.EcoAttribute.IsDerived)
						m_Reports.AddHint(InterfacesStringRes.sExpressionRespecifiedForNonDerivedAttrib, attribute);
					else if (!hasExpression)
						m_Reports.AddHint(InterfacesStringRes.sExpressionRespecifiedForCodeDerivedAttrib, attribute);
					else
						ValidateExpression(Scope_DerivationExpression, class_, class_, expr, attribute.Type_, m_OclTypeService);
				}
				// Same rule for association ends, with the expected type taken from
				// ElementTypeInfoFromAssociationEnd.
				if (assocEnd != null)
				{
					if (!assocEnd.EcoAssociationEnd.IsDerived)
						m_Reports.AddHint(InterfacesStringRes.sExpressionRespecifiedForNonDerivedAssoc, assocEnd);
					else if (!hasExpression)
						m_Reports.AddHint(InterfacesStringRes.sExpressionRespecifiedForCodeDerivedAssoc, assocEnd);
					else
						ValidateExpression(Scope_DerivationExpression, class_, class_, expr, ElementTypeInfoFromAssociationEnd(assocEnd), m_OclTypeService);				
				}
			}
		}

		/// <summary>
		/// Entry and exit actions are checked with the action-language type service and no expected
		/// type; errors are reported on the state.
		/// </summary>
		private void ValidateState(IModelElement context, IState state, ValidationArgs validationArgs)
		{
			if (state.Entry.Body != null && state.Entry.Body.Length > 0)
				ValidateExpression(Scope_Entry, state, context, state.Entry.Body, null, validationArgs.ActionLanguageTypeService);
			if (state.Exit.Body != null && state.Exit.Body.Length > 0)
				ValidateExpression(Scope_Exit, state, context, state.Exit.Body, null, validationArgs.ActionLanguageTypeService);

		}

		/// <summary>
		/// Returns null for a method without parameters; otherwise each parameter's name and type
		/// become an external variable.
		/// </summary>
		private IExternalVariableList GetParameterVariables(IMethod method)
		{
			if(method.Parameters.Count > 0)
			{
				IModifiableVariableList list = m_VariableFactoryService.CreateVariableList(); 
				foreach(IParameter parameter in method.Parameters)
					list.Add(parameter.Name, parameter.Type);

				return list;
			}
			return null;
		}

		/// <summary>
		/// Parameters of a method trigger are visible to both guard and effect; the guard must be
		/// Boolean and errors are reported on the transition's region.
		/// </summary>
		private void ValidateTransition(IModelElement context, ITransition transition, ValidationArgs validationArgs)
		{
			IExternalVariableList variables = null;
			if(transition.Trigger is IMethodTrigger && (transition.Trigger as IMethodTrigger).Method != null)
				variables = GetParameterVariables( (transition.Trigger as IMethodTrigger).Method );
			
			if (transition.Guard.Body != null && transition.Guard.Body.Length > 0)
				ValidateExpression(Scope_Guard, transition.Region, context, transition.Guard.Body, m_model.PredefinedTypes.Boolean, validationArgs.ActionLanguageTypeService, variables);
			if (transition.Effect.Body != null && transition.Effect.Body.Length > 0)
				ValidateExpression(Scope_Effect, transition.Region, context, transition.Effect.Body, null, validationArgs.ActionLanguageTypeService, variables);
		}
		/// <summary>
		/// A class without a state machine is skipped; for each region all its states are checked,
		/// then its transitions.
		/// </summary>
		private void ValidateStateMachines(IModelElement context, IStateMachine stateMachine, ValidationArgs validationArgs)
		{
			if (stateMachine == null) return;
			foreach(IRegion region in stateMachine.Regions)
			{
				foreach(IState state in region.EcoRegion.AllStates)
					ValidateState(context, state, validationArgs);
				foreach(ITransition transition in region.Transitions)
					ValidateTransition(context, transition, validationArgs);
			}
		}

		/// <summary>
		/// Checks the DefaultStringRepresentation as a String expression, then constraints,
		/// DerivationExpressions and state machines, all with the class as context.
		/// </summary>
		public void ValidateClass(IClass class_, ValidationArgs validationArgs)
		{
			if(class_ == null)
				throw new ArgumentNullException("class_");

			string defStringRepresentation = EcoTaggedValues.DefaultStringRepresentation.GetValue(class_.TaggedValues);
			if (defStringRepresentation != null && defStringRepresentation.Length > 0)
				ValidateExpression(Scope_DefaultStringRepresentation, class_, class_, defStringRepresentation, class_.EcoClass.TypeSystem.PredefinedTypes.String_, m_OclTypeService);

			ValidateConstraints(class_, class_);

			ValidateDerivationExpressions(class_, EcoTaggedValues.DerivationExpressions.GetValue(class_.TaggedValues, ""));
			ValidateStateMachines(class_, class_.StateMachine, validationArgs);
		}

		public void ValidateAssociation(IAssociation association, ValidationArgs validationArgs)
		{
			if(association == null)
				throw new ArgumentNullException("association");

			IModelElement context;
			// The link class, if any, is the context; otherwise the association itself is, which
			// ValidateExpression reports as unsupported unless it is an IClass or IAttribute.
			if (association.AssociationClass != null)
				context = association.AssociationClass;
			else
				context = association;

			ValidateConstraints(association, context);
		}

		public void ValidateAssociationEnd(IAssociationEnd associationEnd, ValidationArgs validationArgs)
		{
			if(associationEnd == null)
				throw new ArgumentNullException("associationEnd");

			// DerivationOCL on a non-derived end is only a hint; on a derived end it is checked in
			// the owner's context against the end's expected type.
			string derivationOcl = EcoTaggedValues.DerivationOCL.GetValue(associationEnd.TaggedValues, "");
			if (derivationOcl != null && derivationOcl.Length > 0)
			{
				if (!associationEnd.EcoAssociationEnd.IsDerived)
					m_Reports.AddHint(InterfacesStringRes.sExpressionForNonDerivedAssoc, associationEnd);
				else
					ValidateExpression(Scope_DerivationOcl, associationEnd, associationEnd.Owner, derivationOcl, ElementTypeInfoFromAssociationEnd(associationEnd), m_OclTypeService);
			}

			// Constraints on an end are checked in the context of the end's class type, not its
			// owner.
			ValidateConstraints(associationEnd, associationEnd.EcoAssociationEnd.Class_);
		}

		public void ValidateAttribute(IAttribute attribute, ValidationArgs validationArgs)
		{
			if(attribute == null)
				throw new ArgumentNullException("attribute");

			// Same DerivationOCL rule as for ends, with the attribute's type as expected type and
			// its owner as context.
			string derivationOcl = EcoTaggedValues.DerivationOCL.GetValue(attribute.TaggedValues, "");
			if (derivationOcl != null && derivationOcl.Length > 0)
			{
				if (!attribute.EcoAttribute.IsDerived)
					m_Reports.AddHint(InterfacesStringRes.sExpressionForNonDerivedAttrib, attribute);
				else
					ValidateExpression(Scope_DerivationOcl, attribute, attribute.Owner, derivationOcl, attribute.Type_, m_OclTypeService);
			}
			// Constraints on an attribute use the owning class as context.
			ValidateConstraints(attribute, attribute.Owner);
		}

		/// <summary>
		/// No checks run after the single elements.
		/// </summary>
		public void PostValidation (IEcoTypeSystem model, ValidationArgs validationArgs)
		{
		}

		/// <summary>
		/// After this a new run must call ValidateModel again before any other Validate method.
		/// </summary>
		public void Reset()
		{
			m_model = null;
			m_Reports = null;
			m_OclTypeService = null;
		}

		#endregion
	}
}
