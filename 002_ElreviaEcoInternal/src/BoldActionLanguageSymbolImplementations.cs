/*
 * Defines operations for the expression and action language: each class names itself, declares its
 * operand types and result type in Init through InternalInit, then computes a value in Evaluate by
 * reading Params.Values and writing Params.Result. Values are built with Support helpers
 * (MakeNewString, MakeNewBoolean, MakeNewInteger) or by pointing the result at an existing
 * element. The factory installs the default OCL symbols first and then the object and list
 * operations. The list operations change their source list in place and return that same list, so
 * calls can be chained.
 */
using System;
using System.Collections.Generic;
using Elrevia.Eco;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.Services;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	#region Delphi symbols
	#region function TimeToTimeStamp 
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpTimeToTimeStamp")]
	internal class TimeToTimeStampOperation : OclOperationBase 
	{
		protected override void Init(  )
		{
			// Operand 0 is a date-time; the result is an integer version number.
			string operName = "timeToTimeStamp";
			IOclType[] parameterTypes = new IOclType[1] {this.Support.DateTimeType};
			this.InternalInit( operName, parameterTypes, this.Support.IntegerType );
		}

		public override void Evaluate( IOclOperationParameters Params )
		{
			// Asks the version service which version was current at the given moment, so the
			// timestamp depends on the recorded version history and not on a clock calculation.
			this.Support.MakeNewInteger(Params.Result, this.Support.VersionService.VersionAtTime(this.Support.GetAsDateTime(Params.Values[0])));
		}

	}
	#endregion


	#region function TypeName
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpTypeName")]
	internal class TypeNameOperation : OclOperationBase 
	{


		protected override void Init(  )
		{

			string operName = "typename";
			IOclType[] parameterTypes = new IOclType[1] {this.Support.TypeType};
			this.InternalInit( operName, parameterTypes, this.Support.StringType );

		}

		public override void Evaluate( IOclOperationParameters Params )
		{
			// A null value or one without a classifier yields an empty string instead of throwing,
			// so the expression stays evaluable.
			if(Params.Values[0] != null && Params.Values[0].ClassifierValue != null )
				this.Support.MakeNewString(Params.Result, ((IModelElement)Params.Values[0].ClassifierValue).Name);
			else
				this.Support.MakeNewString(Params.Result, "");
		}

	}
	#endregion

	#region infix xor
	internal class GenericOclOperation : OclOperationBase 
	{
		protected override void Init(  )
		{
			string operName = "xor";
			IOclType[] parameterTypes = new IOclType[2] {this.Support.BooleanType, this.Support.BooleanType};
			this.InternalInit( operName, parameterTypes, this.Support.BooleanType );
			// Marking it infix lets it be written between operands, as in a xor b, not as a method
			// call.
			this.IsInfix = true;
		}

		public override void Evaluate( IOclOperationParameters Params )
		{
			// Exclusive or: true xor false gives true, true xor true gives false.
			this.Support.MakeNewBoolean(Params.Result, this.Support.GetAsBoolean(Params.Values[0]) ^ this.Support.GetAsBoolean(Params.Values[1]));
		}
	}
	#endregion

	public class TBoldDefaultActionLanguageSymbolFactory
	{

		public static void InstallSymbols(ITypeService typeService)
		{
			// The base symbols go in first so the action-language operations are added on top of
			// the default set.
			TBoldDefaultOclSymbolFactory.InstallSymbols(typeService);
			typeService.InstallOperation(new CreateOperation());
			typeService.InstallOperation(new DeleteOperation());
			typeService.InstallOperation(new BaseOclOperation());
			typeService.InstallOperation(new ListAddOperation());
			typeService.InstallOperation(new ListClearOperation());
			typeService.InstallOperation(new ListRemoveOperation());
			typeService.InstallOperation(new ListRemoveAtOperation());
		}
	}

	#endregion
	#region function OclCreate
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpCreate")]
	internal class CreateOperation : OclOperationBase
	{

		protected override void Init()
		{
			string operName = "create";
			IOclType[] parameterTypes = new IOclType[1] { this.Support.TypeType };
			// The result type is deduced from the type named by the argument, so creating a given
			// class yields an object of that class.
			this.InternalInit(operName, parameterTypes, OclResultTypeDeduceMethod.ObjectFromSourceType);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{

			IClass typeToCreate;
			typeToCreate = Params.Values[0].ClassifierValue as IClass;
			// If the classifier is not a class, nothing is created and Params.Result is left
			// unset.
			if (typeToCreate != null)
				Params.Result.SetReferenceElement(this.Support.ObjectFactory.CreateNewObject(typeToCreate));
		}
	}
	#endregion
	#region function OclDelete
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpDelete")]
	internal class DeleteOperation : OclOperationBase
	{

		protected override void Init()
		{
			string operName = "delete";
			IOclType[] parameterTypes = new IOclType[1] { this.Support.ObjectType };
			this.InternalInit(operName, parameterTypes, this.Support.BooleanType);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			// A direct cast: an element that is not an IObject throws an InvalidCastException,
			// while a null element passes through and is skipped below.
			IObject test = (IObject)Params.Values[0].Element;
			if (test != null)
				test.Delete();
			this.Support.MakeNewBoolean(Params.Result, true); // Set to true for using in a chain of delete: e.g. dO1.delete.AND
		}
	}
	#endregion

	#region infix seq
	internal class BaseOclOperation : OclOperationBase
	{
		protected override void Init()
		{
			string operName = ";";
			// Both operand types are left as null, and the result type is taken from the first
			// operand.
			this.InternalInit(operName, new IOclType[2] { null, null }, OclResultTypeDeduceMethod.TypeOfFirstParam);
			this.IsInfix = true;
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			// Sequencing evaluates to the right-hand operand's element, so in a;b the value of the
			// whole expression is b.
			Params.Result.SetReferenceElement(Params.Values[1].Element);
		}
	}
	#endregion

	#region function ListAdd
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpListAdd")]
	internal class ListAddOperation : OclOperationBase
	{

		protected override void Init()
		{
			string operName = "add";
			IOclType[] parameterTypes = new IOclType[2] { this.Support.ListType, this.Support.ObjectType };
			this.InternalInit(operName, parameterTypes, OclResultTypeDeduceMethod.TypeOfSource);
			// ModifiesSource tells the framework that the source list itself is changed, not a
			// copy.
			this.ModifiesSource = true;
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			IElementCollection sourceList = this.Support.GetAsList(Params.Values[0]);
			IElement element = Params.Values[1].Element;
			// A null element or a list that cannot be read leaves the list untouched, but the
			// source is still returned as the result.
			if (element != null && sourceList != null)
			{
				sourceList.Add(element);
			}
			Params.Result.SetReferenceElement(sourceList);
		}
	}
	#endregion
	#region function ListClear
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpListClear")]
	internal class ListClearOperation : OclOperationBase
	{
		protected override void Init()
		{
			string operName = "clear";
			IOclType[] parameterTypes = new IOclType[1] { this.Support.ListType };
			this.InternalInit(operName, parameterTypes, OclResultTypeDeduceMethod.TypeOfSource);
			this.ModifiesSource = true;
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			IElementCollection sourceList = this.Support.GetAsList(Params.Values[0]);
			if (sourceList != null)
			{
				// Empties the list in place, and the emptied list is returned below.
				sourceList.Clear();
			}
			Params.Result.SetReferenceElement(sourceList);
		}
	}
	#endregion
	#region function ListRemove
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpListRemove")]
	internal class ListRemoveOperation : OclOperationBase
	{

		protected override void Init()
		{
			string operName = "remove";
			IOclType[] parameterTypes = new IOclType[2] { this.Support.ListType, this.Support.ObjectType };
			this.InternalInit(operName, parameterTypes, OclResultTypeDeduceMethod.TypeOfSource);
			this.ModifiesSource = true;
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			IElementCollection sourceList = this.Support.GetAsList(Params.Values[0]);
			IElement element = Params.Values[1].Element;
			if (element != null && sourceList != null)
			{
				// Removal goes through IElementCollection.Remove with the element itself, so which
				// entry is removed depends on that collection.
				sourceList.Remove(element);
			}
			Params.Result.SetReferenceElement(sourceList);
		}
	}
	#endregion
	#region function ListRemoveAt
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpListRemoveAt")]
	internal class ListRemoveAtOperation : OclOperationBase
	{

		protected override void Init()
		{
			string operName = "removeAt";
			IOclType[] parameterTypes = new IOclType[2] { this.Support.ListType, this.Support.IntegerType };
			this.InternalInit(operName, parameterTypes, OclResultTypeDeduceMethod.TypeOfSource);
			this.ModifiesSource = true;
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			IElementCollection sourceList = this.Support.GetAsList(Params.Values[0]);
			int i = this.Support.GetAsInteger(Params.Values[1]);
			// Out-of-range indexes are ignored: with three items, removeAt(3) or removeAt(-1)
			// leaves the list unchanged, while removeAt(0) removes the first item.
			if (sourceList != null && i >= 0 && i < sourceList.Count)
			{
				sourceList.RemoveAt(i);
			}
			// The list is returned whether or not an item was removed, so the caller cannot tell
			// from the result which happened.
			Params.Result.SetReferenceElement(sourceList);
		}

	}
	#endregion
}
