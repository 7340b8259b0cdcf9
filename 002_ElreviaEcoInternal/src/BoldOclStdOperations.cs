namespace Elrevia.Eco.Internal
{
	using System;
	using System.Globalization;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Ocl.Support;
	using Elrevia.Eco.UmlRt;

	// Operations of the OCL standard library that TBoldDefaultOclSymbolFactory installs beside the
	// ones in BoldOclOperators.cs and the *Operation files.

	/// <summary>list->first: a copy of the first element; the type's default when the list is empty.</summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpfirst")]
	internal class FirstOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("first", new IOclType[] { Support.ListType }, OclResultTypeDeduceMethod.ListElementTypeOfSource);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			IElementCollection list = Support.GetAsList(Params.Values[0]);
			if ((list == null) || (list.Count == 0))
				Params.Result.SetDefaultValue(Support);
			else
				Params.Result.SetOwnedElement(list[0].CloneValue(false));
		}
	}

	/// <summary>list->last: a copy of the last element; the type's default when the list is empty.</summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelplast")]
	internal class LastOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("last", new IOclType[] { Support.ListType }, OclResultTypeDeduceMethod.ListElementTypeOfSource);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			IElementCollection list = Support.GetAsList(Params.Values[0]);
			if ((list == null) || (list.Count == 0))
				Params.Result.SetDefaultValue(Support);
			else
				Params.Result.SetOwnedElement(list[list.Count - 1].CloneValue(false));
		}
	}

	/// <summary>list->including(x): the list with x added at its end.</summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpIncluding")]
	internal class IncludingOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("including", new IOclType[] { Support.ListType, Support.AnyType }, OclResultTypeDeduceMethod.TypeOfSource);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			Support.TransferOrClone(Params.Values[0], Params.Result);
			IElementCollection list = Support.GetAsList(Params.Result);
			if ((list != null) && (Params.Values[1].Element != null))
				list.Add(Params.Values[1].Element);
		}
	}

	/// <summary>list->includesAll(other): true when every element of other is in list.</summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpIncludesAll")]
	internal class IncludesAllOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("includesAll", new IOclType[] { Support.ListType, Support.ListType }, Support.BooleanType);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			IElementCollection list = Support.GetAsList(Params.Values[0]);
			IElementCollection other = Support.GetAsList(Params.Values[1]);
			bool result = true;
			for (int i = 0; (other != null) && result && (i < other.Count); i++)
				result = (list != null) && list.Contains(other[i]);
			Support.MakeNewBoolean(Params.Result, result);
		}
	}

	/// <summary>list->filterOnType(T): the elements that are of type T or a subtype.</summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpFilterOnType")]
	internal class FilterOnTypeOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("filterOnType", new IOclType[] { Support.ObjectListType, Support.TypeType }, OclResultTypeDeduceMethod.ObjectListFromFirstParamType);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			IElementCollection list = Support.GetAsList(Params.Values[0]);
			IClassifier type = Support.GetAsType(Params.Values[1]);
			IElement result = Support.CreateNewVariable(Params.Result.OclType);
			IElementCollection filtered = result.GetAsCollection();
			for (int i = 0; (list != null) && (i < list.Count); i++)
			{
				IElement element = list[i];
				if ((element != null) && (element.UmlType != null) && element.UmlType.EcoClassifier.ConformsTo(type))
					filtered.Add(element);
			}
			Params.Result.SetOwnedElement(result);
		}
	}

	/// <summary>x.floor: the largest integer not above x.</summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpFloor")]
	internal class FloorOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("floor", new IOclType[] { Support.RealType }, Support.IntegerType);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			Support.MakeNewInteger(Params.Result, (int)Math.Floor(Support.GetAsNumeric(Params.Values[0])));
		}
	}

	/// <summary>a.max(b) and a.min(b): the greater or the smaller of two numbers, of their type.</summary>
	internal abstract class ExtremeOperation : OclOperationBase
	{
		protected abstract bool TakeSecond(double first, double second);

		public override void Evaluate(IOclOperationParameters Params)
		{
			bool second = TakeSecond(Support.GetAsNumeric(Params.Values[0]), Support.GetAsNumeric(Params.Values[1]));
			Support.TransferOrClone(Params.Values[second ? 1 : 0], Params.Result);
		}
	}

	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpMax")]
	internal class MaxOperation : ExtremeOperation
	{
		protected override void Init()
		{
			InternalInit("max", new IOclType[] { Support.RealType, Support.RealType }, OclResultTypeDeduceMethod.LeastCommonType_SourceAndFirstParam);
		}

		protected override bool TakeSecond(double first, double second)
		{
			return second > first;
		}
	}

	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpMin")]
	internal class MinOperation : ExtremeOperation
	{
		protected override void Init()
		{
			InternalInit("min", new IOclType[] { Support.RealType, Support.RealType }, OclResultTypeDeduceMethod.LeastCommonType_SourceAndFirstParam);
		}

		protected override bool TakeSecond(double first, double second)
		{
			return second < first;
		}
	}

	/// <summary>date.formatDateTime(format): the date written by a .NET date and time format.</summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpFormatDateTime")]
	internal class FormatDateTimeOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("formatDateTime", new IOclType[] { Support.DateTimeType, Support.StringType }, Support.StringType);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			Support.MakeNewString(Params.Result, Support.GetAsDateTime(Params.Values[0]).ToString(Support.GetAsString(Params.Values[1]), CultureInfo.CurrentCulture));
		}
	}

	/// <summary>x.formatNumeric(format): the number written by a .NET numeric format.</summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpFormatNumeric")]
	internal class FormatNumericOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("formatNumeric", new IOclType[] { Support.RealType, Support.StringType }, Support.StringType);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			Support.MakeNewString(Params.Result, Support.GetAsNumeric(Params.Values[0]).ToString(Support.GetAsString(Params.Values[1]), CultureInfo.CurrentCulture));
		}
	}

	/// <summary>date.inDateRange(from, to): true when the day of date lies from the day of from to the day of to.</summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpInDateRange")]
	internal class InDateRangeOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("inDateRange", new IOclType[] { Support.DateTimeType, Support.DateTimeType, Support.DateTimeType }, Support.BooleanType);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			DateTime day = Support.GetAsDateTime(Params.Values[0]).Date;
			Support.MakeNewBoolean(Params.Result, (day >= Support.GetAsDateTime(Params.Values[1]).Date) && (day <= Support.GetAsDateTime(Params.Values[2]).Date));
		}
	}

	/// <summary>time.inTimeRange(from, to): true when the time of day of time lies from that of from to that of to.</summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpInTimeRange")]
	internal class InTimeRangeOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("inTimeRange", new IOclType[] { Support.DateTimeType, Support.DateTimeType, Support.DateTimeType }, Support.BooleanType);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			TimeSpan time = Support.GetAsDateTime(Params.Values[0]).TimeOfDay;
			Support.MakeNewBoolean(Params.Result, (time >= Support.GetAsDateTime(Params.Values[1]).TimeOfDay) && (time <= Support.GetAsDateTime(Params.Values[2]).TimeOfDay));
		}
	}

	/// <summary>
	/// The operation a let expression is checked and evaluated as: its one argument is the body,
	/// whose value is the result (the binding is made by the checker and the evaluator).
	/// </summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpLet")]
	internal class LetOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("let", new IOclType[] { Support.AnyType }, OclResultTypeDeduceMethod.TypeOfSource);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			Support.TransferOrClone(Params.Values[0], Params.Result);
		}
	}

	/// <summary>attribute.maxLength: the length the model gives a string attribute.</summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpMaxLength")]
	internal class MaxLengthOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("maxLength", new IOclType[] { Support.StringType }, Support.IntegerType);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			IProperty property = Params.Values[0].Element as IProperty;
			IEcoAttribute attribute = (property == null) ? null : property.StructuralFeature.EcoStructuralFeature as IEcoAttribute;
			Support.MakeNewInteger(Params.Result, (attribute == null) ? 0 : attribute.Length);
		}
	}

	/// <summary>object.oclIsInState(name): true when the object's state machine is in the named state.</summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpoclIsInState")]
	internal class IsInStateOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("oclIsInState", new IOclType[] { Support.ObjectType, Support.StringType }, Support.BooleanType);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			IObject obj = Params.Values[0].Element as IObject;
			bool result = (obj != null) && (obj.ObjectInstance.StateMachine != null) && obj.ObjectInstance.StateMachine.IsInState(Support.GetAsString(Params.Values[1]));
			Support.MakeNewBoolean(Params.Result, result);
		}
	}

	/// <summary>object.objectTimeStamp: the version the object has in a versioned model.</summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpObjectTimeStamp")]
	internal class ObjectTimeStampOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("objectTimeStamp", new IOclType[] { Support.ObjectType }, Support.IntegerType);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			Support.MakeNewInteger(Params.Result, Support.VersionService.ElementVersion(Params.Values[0].Element));
		}
	}

	/// <summary>Names read from an object's state machine as a list of strings.</summary>
	internal abstract class StateMachineNamesOperation : OclOperationBase
	{
		protected abstract System.Collections.ICollection Items(IObjectStateMachine StateMachine);

		protected abstract string NameOf(object Item);

		public override void Evaluate(IOclOperationParameters Params)
		{
			IElement result = Support.CreateNewVariable(Support.StringListType);
			IElementCollection names = result.GetAsCollection();
			IObject obj = Params.Values[0].Element as IObject;
			IObjectStateMachine stateMachine = (obj == null) ? null : obj.ObjectInstance.StateMachine;
			if (stateMachine != null)
			{
				foreach (object item in Items(stateMachine))
					names.Add(Support.CreateNewConstant(Support.StringType, NameOf(item)));
			}
			Params.Result.SetOwnedElement(result);
		}
	}

	/// <summary>object.getStates: the names of the states the object is in.</summary>
	internal class GetStatesOperation : StateMachineNamesOperation
	{
		protected override void Init()
		{
			InternalInit("getStates", new IOclType[] { Support.ObjectType }, Support.StringListType);
		}

		protected override System.Collections.ICollection Items(IObjectStateMachine StateMachine)
		{
			return StateMachine.GetStates(StateFilter.All);
		}

		protected override string NameOf(object Item)
		{
			return ((IState)Item).Name;
		}
	}

	/// <summary>object.getTriggers: the names of the triggers the object's state machine has.</summary>
	internal class GetTriggersOperation : StateMachineNamesOperation
	{
		protected override void Init()
		{
			InternalInit("getTriggers", new IOclType[] { Support.ObjectType }, Support.StringListType);
		}

		protected override System.Collections.ICollection Items(IObjectStateMachine StateMachine)
		{
			return StateMachine.GetTriggers();
		}

		protected override string NameOf(object Item)
		{
			return ((ITrigger)Item).Name;
		}
	}

	/// <summary>
	/// target := value, of the action language: value is assigned to the element target stands
	/// for (a member of an object or a variable), and the result is that element.
	/// </summary>
	internal class OclAssign : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit(":=", new IOclType[] { Support.AnyType, Support.AnyType }, OclResultTypeDeduceMethod.TypeOfSource);
			IsInfix = true;
			ModifiesSource = true;
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			Params.Values[0].Element.Assign(Params.Values[1].Element);
			Params.Result.SetReferenceElement(Params.Values[0].Element);
		}
	}
}
