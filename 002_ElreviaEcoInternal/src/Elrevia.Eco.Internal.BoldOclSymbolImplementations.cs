/*
 * Implements built-in OCL operations. Each class's Init registers the operation's name, its
 * argument types and its result type or result-type rule, and sets IsInfix for operators. Evaluate
 * reads the arguments from Params.Values through the Support getters and writes the answer into
 * Params.Result through Support factories or the result element. Equality logic lives in
 * EqualityOperationBase, where CompareEquals dispatches to CompareEnumLiterals or CompareElements.
 * The ordering operators call BoldOclSymbolImplementations.CompareNodes only when both sides hold
 * an element and otherwise yield false.
 */
using System;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Delphi;
using Elrevia.Eco.Ocl;
using Elrevia.Eco.Internal.Units;

namespace Elrevia.Eco.Internal
{
	internal class AndOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("and",new IOclType[]{this.Support.BooleanType,this.Support.BooleanType},this.Support.BooleanType);
		this.IsInfix=true;
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		// Because && short-circuits, the second GetAsBoolean call is skipped when the first
		// argument is false.
		this.Support.MakeNewBoolean(Params.Result,(this.Support.GetAsBoolean(Params.Values[0])&&this.Support.GetAsBoolean(Params.Values[1])));
	}
	}

	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpAverage")]
	internal class AverageOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("average",new IOclType[]{this.Support.NumericListType},this.Support.RealType);
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		// A holds the running sum. It starts at 0 so that it can be divided by the count once
		// every element has been added.
		double A=0;
		int I;
		IElementCollection L=this.Support.GetAsList(Params.Values[0]);
		// A missing list and an empty list both average to 0. This also keeps the division from
		// ever running with a count of 0.
		if (L==null || L.Count==0)
			this.Support.MakeNewNumeric(Params.Result,0);
		else
		{
			for (I=0;I<=L.Count-1;I++)
			{
				A=A+this.Support.GetAsNumeric(L[I]);
				// Sums that reach infinity or NaN are rejected at once rather than being divided.
				// For example, two elements near double.MaxValue overflow on the second addition.
				if (double.IsInfinity(A)||double.IsNaN(A))
					throw new OverflowException();
			}
			// For example, [1, 2, 6] sums to 9 and averages to 9/3 = 3.
			this.Support.MakeNewNumeric(Params.Result,A/L.Count);
		}
	}
	}

	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpdifference")]
	internal class DifferenceOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("difference",new IOclType[]{this.Support.ListType,this.Support.ListType},OclResultTypeDeduceMethod.TypeOfSource);
		this.ArgsNeedCommonType=true;
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		int I;
		IElementCollection L;
		// A missing source list gives the result's default value. A missing second list leaves the
		// source unchanged.
		if (this.Support.GetAsList(Params.Values[0])==null)
			Params.Result.SetDefaultValue(this.Support);
		else
		{
			if (this.Support.GetAsList(Params.Values[1])==null)
				this.Support.TransferOrClone(Params.Values[0],Params.Result);
			else
			{
				// The source is first placed in Result, so all removals act on the list now held
				// by Result.
				this.Support.TransferOrClone(Params.Values[0],Params.Result);
				L=this.Support.GetAsList(Params.Result);
				IElementCollection L2=this.Support.GetAsList(Params.Values[1]);
				for (I=0;I<=L2.Count-1;I++)
				{
					// Only the first matching occurrence is removed for each element of the second
					// list. For example, [a, b, a] difference [a] gives [b, a].
					int I2=L.IndexOf(L2[I]);
					if (I2!=-1)
						L.RemoveAt(I2);
				}
			}
		}
	}
	}

	internal class IntegerDivideOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("div",new IOclType[]{this.Support.IntegerType,this.Support.IntegerType},this.Support.IntegerType);
		this.IsInfix=true;
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		try
		{
			// C# integer division truncates toward zero: 7 div 2 is 3 and -7 div 2 is -3.
			this.Support.MakeNewInteger(Params.Result,this.Support.GetAsInteger(Params.Values[0])/this.Support.GetAsInteger(Params.Values[1]));
		}
		catch (DivideByZeroException)
		{
			// Only division by zero is mapped to an OCL runtime error. Other exceptions from the
			// division propagate unchanged.
			throw new EBoldOclRunTimeError(BoldOclError.borteDivisionByZero,new object[]{(byte)0},default(EBoldOCLError.ErrorFlags));
		}
	}
	}

	internal class OclSequenceOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("/",new IOclType[]{this.Support.RealType,this.Support.RealType},this.Support.RealType);
		this.IsInfix=true;
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		try
		{
			double Dividend=this.Support.GetAsNumeric(Params.Values[0]);
			double Divisor=this.Support.GetAsNumeric(Params.Values[1]);
			// Double division by zero would not throw. It would give infinity or NaN, so an
			// exception is raised here to reach the division-by-zero error below.
			if (Divisor==0)
				throw new DivideByZeroException();
			double Quotient=Dividend/Divisor;
			// A quotient that overflows (for example 1e308 / 1e-10) raises OverflowException. The
			// catch below does not handle it, so it leaves the method.
			if (double.IsInfinity(Quotient)||double.IsNaN(Quotient))
				throw new OverflowException();
			this.Support.MakeNewNumeric(Params.Result,Quotient);
		}
		catch (DivideByZeroException)
		{
			throw new EBoldOclRunTimeError(BoldOclError.borteDivisionByZero,new object[]{(byte)0},default(EBoldOCLError.ErrorFlags));
		}
	}
	}

	internal class EqualsOperation : EqualityOperationBase
	{
	protected override void Init()
	{
		// Null argument types accept operands of any type. The result-type rule requires the two
		// operands to share a domain.
		this.InternalInit("=",new IOclType[]{null,null},OclResultTypeDeduceMethod.Boolean_TypesMustShareDomain);
		this.IsInfix=true;
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		this.Support.MakeNewBoolean(Params.Result,this.CompareEquals(Params));
	}
	}

	internal abstract partial class EqualityOperationBase : OclOperationBase
	{
	/// <summary>
	/// Compares a named enum literal on one side with an enumeration-typed value on the other. It
	/// looks up the literal by name in the value's enumeration and compares that literal's
	/// IntegerValue with the integer the value stores.
	/// </summary>
	protected bool CompareEnumLiterals(IOclOperationParameters Params)
	{
		int I;
		bool fo;
		bool Result;
		string Name;
		Result=false;
		Name="";
		IOclValue V;
		V=null;
		// Name comes from whichever side is a named literal. V is the side whose element is
		// enumeration-typed.
		if (Params.Values[0] is IOclNamedEnumLiteral)
			Name=((IOclNamedEnumLiteral)Params.Values[0]).Name;
		else if (Params.Values[0].Element.UmlType.ClassifierType==ClassifierType.Enumeration)
			V=Params.Values[0];
		if (Params.Values[1] is IOclNamedEnumLiteral)
		{
			// Two named literals cannot be compared, because neither supplies an enumeration in
			// which to resolve the name.
			if (Name.Equals(""))
				Name=((IOclNamedEnumLiteral)Params.Values[1]).Name;
			else
				throw new EBoldOclRunTimeError(BoldOclError.boertEnumLiteralComparision,new object[]{(byte)0,Name,((IOclNamedEnumLiteral)Params.Values[1]).Name},default(EBoldOCLError.ErrorFlags));
		}
		else if (Params.Values[1].Element.UmlType.ClassifierType==ClassifierType.Enumeration)
			V=Params.Values[1];
		IEnumerationLiteralCollection EL;
		int I2;
		EL=((IEnumerationType)V.Element.UmlType).Literals;
		// The enumeration value is stored as a boxed integer. For example, a literal whose
		// IntegerValue is 2 matches a stored value of 2.
		I2=(int)V.Element.AsObject;
		fo=false;
		for (I=0;I<=EL.Count-1;I++)
		{
			if (EL[I].Name.Equals(Name))
			{
				Result=(EL[I].EcoEnumerationLiteral.IntegerValue==I2);
				fo=true;
				break;
			}
		}
		// A name that is not among the enumeration's literals is an error, not a false result.
		if (!fo)
			throw new EBoldOclRunTimeError(BoldOclError.boertBadEnumLiteral,new object[]{(byte)0,Name,((IEnumerationType)V.Element.UmlType).Name},default(EBoldOCLError.ErrorFlags));
		return Result;
	}

	/// <summary>
	/// When the two elements' types differ, the element whose type conforms to the other's is
	/// converted and wrapped as a constant of the other type before IsEqual is called. If neither
	/// type conforms to the other, the elements are unequal without calling IsEqual.
	/// </summary>
	protected bool CompareElements(IElement el1,IElement el2)
	{
		if (!el1.UmlType.IsSame(el2.UmlType))
		{
			if (el1.UmlType.EcoClassifier.ConformsTo(el2.UmlType))
			{
				object NewObj=el1.UmlType.EcoClassifier.ConvertAsObject(el1.AsObject,el2.UmlType);
				el1=this.Support.VariableFactory.CreateConstant(el2.UmlType,NewObj);
			}
			else if (el2.UmlType.EcoClassifier.ConformsTo(el1.UmlType))
			{
				object NewObj=el2.UmlType.EcoClassifier.ConvertAsObject(el2.AsObject,el1.UmlType);
				el2=this.Support.VariableFactory.CreateConstant(el1.UmlType,NewObj);
			}
			else
			{
				return false;
			}
		}
		return el1.IsEqual(el2);
	}

	protected bool CompareEquals(IOclOperationParameters Params)
	{
		bool Result;
		// Type nodes equal only other type nodes with the same classifier. A type node compared
		// with a value is always false.
		if (Params.Values[0].IsTypeNode||Params.Values[1].IsTypeNode)
		{
			Result=Params.Values[0].IsTypeNode&&Params.Values[1].IsTypeNode&&Params.Values[0].ClassifierValue.IsSame(Params.Values[1].ClassifierValue);
		}
		else if (Params.Values[0] is IOclNamedEnumLiteral||Params.Values[1] is IOclNamedEnumLiteral)
			Result=this.CompareEnumLiterals(Params);
		else if (Params.Values[0].Element==null)
			Result=Params.Values[1].Element==null;
		else if (Params.Values[1].Element==null)
			Result=false;
		else
		{
			Result=this.CompareElements(Params.Values[0].Element,Params.Values[1].Element);
		}
		return Result;
	}
	}

	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpExists")]
	internal class ExistsOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("exists",new IOclType[]{this.Support.ListType,this.Support.BooleanType},this.Support.BooleanType);
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		// Folds Values[0] into the Boolean already held in Params.Result with OR. Once the result
		// is true it stays true.
		Params.Result.Element.AsObject=(object)((this.Support.GetAsBoolean(Params.Result)||this.Support.GetAsBoolean(Params.Values[0]))==true);
	}
	}

	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpForAll")]
	internal class ForAllOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("forAll",new IOclType[]{this.Support.ListType,this.Support.BooleanType},this.Support.BooleanType);
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		// Same folding as exists, but with AND: a single false keeps the result false.
		Params.Result.Element.AsObject=(object)((this.Support.GetAsBoolean(Params.Result)&&this.Support.GetAsBoolean(Params.Values[0]))==true);
	}
	}

	internal class GreaterThanOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit(">",new IOclType[]{null,null},this.Support.BooleanType);
		this.IsInfix=true;
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		// If either side has no element, every ordering comparison gives false. So for a missing
		// operand both a > b and a <= b are false.
		if (Params.Values[0].Element!=null&&Params.Values[1].Element!=null)
			this.Support.MakeNewBoolean(Params.Result,(BoldOclSymbolImplementations.CompareNodes(Params,this.Support)>0));
		else
			this.Support.MakeNewBoolean(Params.Result,false);
	}
	}

	internal class GreaterOrEqualOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit(">=",new IOclType[]{null,null},this.Support.BooleanType);
		this.IsInfix=true;
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		if (Params.Values[0].Element!=null&&Params.Values[1].Element!=null)
			this.Support.MakeNewBoolean(Params.Result,(BoldOclSymbolImplementations.CompareNodes(Params,this.Support)>=0));
		else
			this.Support.MakeNewBoolean(Params.Result,false);
	}
	}

	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpimplies")]
	internal class ImpliesOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("implies",new IOclType[]{this.Support.BooleanType,this.Support.BooleanType},this.Support.BooleanType);
		this.IsInfix=true;
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		// False only when the first argument is true and the second is false.
		this.Support.MakeNewBoolean(Params.Result,((!this.Support.GetAsBoolean(Params.Values[0])||this.Support.GetAsBoolean(Params.Values[1]))==true));
	}
	}

	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpincludes")]
	internal class IncludesOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("includes",new IOclType[]{this.Support.ListType,null},this.Support.BooleanType);
		this.ArgsNeedCommonType=true;
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		int I;
		bool Result=false;
		IElementCollection L=this.Support.GetAsList(Params.Values[0]);
		// A missing list includes nothing. Otherwise the list is scanned linearly with IsEqual,
		// stopping at the first match.
		if (L!=null)
			for (I=0;I<=L.Count-1;I++)
			{
				if (L[I].IsEqual(Params.Values[1].Element))
				{
					Result=true;
					break;
				}
			}
		this.Support.MakeNewBoolean(Params.Result,Result);
	}
	}

	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpIntersection")]
	internal class IntersectionOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("intersection",new IOclType[]{this.Support.ListType,this.Support.ListType},OclResultTypeDeduceMethod.LeastCommonType_SourceAndFirstParam);
		this.ArgsNeedCommonType=true;
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		int I;
		IElementCollection L;
		IElementCollection L2=this.Support.GetAsList(Params.Values[0]);
		IElementCollection L3=this.Support.GetAsList(Params.Values[1]);
		// When one list is missing, the result is the other list rather than an empty list.
		if (L2==null)
			this.Support.TransferOrClone(Params.Values[1],Params.Result);
		else if (L3==null)
			this.Support.TransferOrClone(Params.Values[0],Params.Result);
		else
		{
			// Swaps so that L2 is the shorter list. The loop then runs over fewer elements and
			// calls Contains on the longer one.
			if (L3.Count<L2.Count)
			{
				L=L2;
				L2=L3;
				L3=L;
			}
			L=(IElementCollection)(object)this.Support.CreateNewVariable(Params.Result.OclType);
			// Order and duplicates follow the shorter list. For example, [a, a, b] intersection
			// [a, c, d, e] keeps L2 as [a, a, b], since 4 is not less than 3, and gives [a, a].
			for (I=0;I<=L2.Count-1;I++)
				if (L3.Contains(L2[I]))
					L.Add(L2[I]);
			// The freshly created collection is handed to Result as its owned element.
			Params.Result.SetOwnedElement(L);
		}
	}
	}

	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpisEmpty")]
	internal partial class IsEmptyOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("isEmpty",new IOclType[]{this.Support.ListType},this.Support.BooleanType);
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		IElementCollection L=this.Support.GetAsList(Params.Values[0]);
		// A missing list counts as empty.
		if (L==null)
			this.Support.MakeNewBoolean(Params.Result,true);
		else
			this.Support.MakeNewBoolean(Params.Result,((bool)(L.Count==0)));
	}
	}

	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpisNull")]
	internal partial class IsNullOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("isNull",new IOclType[]{null},this.Support.BooleanType);
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		// True both when there is no element and when the element holds a null object.
		this.Support.MakeNewBoolean(Params.Result,((bool)(((Params.Values[0].Element==null||Params.Values[0].Element.AsObject==null)==true))));
	}
	}

	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpLength")]
	internal partial class LengthOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("length",new IOclType[]{this.Support.StringType},this.Support.IntegerType);
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		string S=this.Support.GetAsString(Params.Values[0]);
		// A null string has length 0.
		this.Support.MakeNewInteger(Params.Result,(S==null?0:S.Length));
	}
	}

	internal partial class LessThanOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("<",new IOclType[]{null,null},this.Support.BooleanType);
		this.IsInfix=true;
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		if (Params.Values[0].Element!=null&&Params.Values[1].Element!=null)
			this.Support.MakeNewBoolean(Params.Result,(BoldOclSymbolImplementations.CompareNodes(Params,this.Support)<0));
		else
			this.Support.MakeNewBoolean(Params.Result,false);
	}
	}

	internal partial class BasicOclOperation : OclOperationBase
	{
	protected override void Init()
	{
		this.InternalInit("<=",new IOclType[]{null,null},this.Support.BooleanType);
		this.IsInfix=true;
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		if (Params.Values[0].Element!=null&&Params.Values[1].Element!=null)
			this.Support.MakeNewBoolean(Params.Result,(BoldOclSymbolImplementations.CompareNodes(Params,this.Support)<=0));
		else
			this.Support.MakeNewBoolean(Params.Result,false);
	}
	}

	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpMaxvalue")]
	internal partial class MaxValueOperation : OclOperationBase
	{
	protected override void Init()
	{
		// The result type is the element type of the source list. Evaluate uses it to choose
		// between an integer result and a real result.
		this.InternalInit("maxValue",new IOclType[]{this.Support.NumericListType},OclResultTypeDeduceMethod.ListElementTypeOfSource);
	}

	public override void Evaluate(IOclOperationParameters Params)
	{
		double A;
		int I;
		IElementCollection L=this.Support.GetAsList(Params.Values[0]);
		IOclType T=Params.Result.OclType;
		// A missing or empty list gives 0, not an error.
		if (L==null || L.Count==0)
			A=0;
		else
		{
			// Starts from the first element, so lists containing only negative values return their
			// true maximum rather than 0.
			A=this.Support.GetAsNumeric(L[0]);
			for (I=1;I<=L.Count-1;I++)
				if (A<this.Support.GetAsNumeric(L[I]))
					A=this.Support.GetAsNumeric(L[I]);
		}
		// For integer results the maximum is rounded with Math.Round, which rounds halves to even
		// (2.5 gives 2, 3.5 gives 4). The checked cast to long throws OverflowException when the
		// value does not fit.
		if (T.ConformsTo(this.Support.IntegerType))
			this.Support.MakeNewInteger(Params.Result,unchecked((int)checked((long)System.Math.Round(A))));
		else
			this.Support.MakeNewNumeric(Params.Result,A);
	}
	}

	partial class EqualityOperationBase
	{
		/// <summary>The class reference of EqualityOperationBase.</summary>
		public class AbstractOperationFactory : Elrevia.Delphi.DelphiClassRef
		{
			public AbstractOperationFactory() : base(typeof(EqualityOperationBase)) { }
		}
	}
}
