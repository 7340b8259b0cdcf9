/*
 * Walks the OCL tree as a visitor: Make dispatches a node to its Visit method, which builds the
 * matching light-weight node, walks the node's children through Make and leaves the result in
 * fResult. Failure is sticky, since Fail records only the first offending node and every later
 * Make returns null, so a failed walk yields no RootNode. Bindings are shared through fBindings:
 * an iteration registers its loop variable before its body is walked, so any variable reference
 * not found there is treated as external and its value is read at that moment.
 */
namespace Elrevia.Eco.Internal
{
	using System;
	using System.Collections;
	using Elrevia.Delphi;
	using Elrevia.Eco.Cache;
	using Elrevia.Eco.Framework;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Ocl.Support;
	using Elrevia.Eco.UmlRt;
	using Elrevia.Eco.Internal.Units;

	/// <summary>
	/// Turns a checked OCL tree into the light-weight node tree that a persistence condition
	/// carries to the database side. Loop variables become bindings of their class; a variable
	/// bound outside the expression (self, an external variable) becomes a binding holding its
	/// value, an object by its id, and is listed in ExternalVarBindings. A node the database side
	/// cannot take (let, collection literals, unresolved enum names) fails the walk with its
	/// position.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldOclLightWeightNodeMaker")]
	public class TBoldOLWNodeMaker : TBoldOclVisitor
	{
		private readonly TBoldOclNode fRoot;
		private readonly TBoldOclEnvironment fEnv;
		private readonly TBoldOclSymbolHelp fHelp;
		private readonly ICache fCache;
		private readonly IObjectRepresentationProvider fObjRepProv;
		/// <summary>
		/// Maps each OCL variable binding to its one light-weight binding, so all references to the
		/// same variable share a binding object.
		/// </summary>
		private readonly Hashtable fBindings = new Hashtable();
		/// <summary>
		/// External bindings in the order they were first referenced; each appears once.
		/// </summary>
		private readonly ArrayList fExternalVarBindings = new ArrayList();
		/// <summary>
		/// Written by each Visit method; Make clears it before dispatch, so a node whose visit sets
		/// nothing gives null.
		/// </summary>
		private TBoldOLWNode fResult;

		public bool Failed;
		public int FailurePosition;
		public string FailureReason;

		public TBoldOLWNodeMaker(TBoldOclNode Root, TBoldOclEnvironment Env, TBoldOclSymbolHelp Help, ICache Cache, IObjectRepresentationProvider ObjRepProv)
		{
			fRoot = Root;
			fEnv = Env;
			fHelp = Help;
			fCache = Cache;
			fObjRepProv = ObjRepProv;
		}

		public TBoldOLWNode RootNode
		{
			// A partly built tree is never handed out after a failure.
			get { return Failed ? null : fResult; }
		}

		public ArrayList ExternalVarBindings
		{
			get { return fExternalVarBindings; }
		}

		private TBoldOLWNode Make(TBoldOclNode N)
		{
			fResult = null;
			if ((N != null) && !Failed)
			{
				N.AcceptVisitor(this);
			}
			return fResult;
		}

		private void Fail(TBoldOclNode N)
		{
			// Only the first failure's position and reason are kept; the reason names the node's
			// class.
			if (!Failed)
			{
				Failed = true;
				FailurePosition = N.Position;
				FailureReason = BoldUtils.Format(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sNotAllowedForSQLEvaluation"), new object[] { N.GetType().Name });
			}
			fResult = null;
		}

		private static int ClassIndex(IOclType Type)
		{
			// A list type is judged by its element type; a missing or non-class type gives -1,
			// otherwise the result is the class's internal index.
			IOclType t = Type.IsListType() ? Type.ElementType : Type;
			IClass cls = (t == null) ? null : t.UMLType as IClass;
			return (cls == null) ? -1 : cls.EcoClass.InternalIndex;
		}

		private void MakeArgs(TBoldOclNodeList Args, TBoldOLWNodeList Target)
		{
			// Stops at the first failure, so Target may then hold fewer nodes than Args.
			for (int i = 0; (Args != null) && (i < Args.Count()) && !Failed; i++)
			{
				Target.Add(Make(Args[i]));
			}
		}

		public override void VisitTBoldOclOperation(TBoldOclOperation N)
		{
			if (N is TBoldOclLetOperation)
			{
				Fail(N);
				return;
			}
			var result = new TBoldOLWOperation(N.Position, N.OperationName);
			MakeArgs(N.Args, result.Args);
			fResult = Failed ? null : result;
		}

		public override void VisitTBoldOclIteration(TBoldOclIteration N)
		{
			// Entered into fBindings before the arguments are walked, so references to the loop
			// variable inside the body resolve to it instead of becoming external.
			var loopVar = new TBoldOLWVariableBinding(N.LoopVar.Position, N.LoopVar.VariableName, ClassIndex(N.LoopVar.OclType));
			loopVar.IsLoopVar = true;
			fBindings[N.LoopVar] = loopVar;
			var result = new TBoldOLWIteration(N.Position, N.OperationName, loopVar);
			MakeArgs(N.Args, result.Args);
			fResult = Failed ? null : result;
		}

		public override void VisitTBoldOclMember(TBoldOclMember N)
		{
			// The owner expression is converted first; if it fails, no member node is built.
			TBoldOLWNode memberOf = Make(N.MemberOf);
			if (Failed)
			{
				return;
			}
			// The last argument marks a member whose OCL type is Boolean.
			var result = new TBoldOLWMember(N.Position, N.MemberName, N.MemberMeta, memberOf, N.OclType.IsSameType(fHelp.BooleanType));
			MakeArgs(N.Qualifier, result.Qualifier);
			fResult = Failed ? null : result;
		}

		public override void VisitTBoldOclListCoercion(TBoldOclListCoercion N)
		{
			TBoldOLWNode child = Make(N.Child);
			fResult = Failed ? null : new TBoldOLWListCoercion(N.Position, child);
		}

		/// <summary>
		/// A variable bound outside the expression is read once: an object gives its id, a list of
		/// objects the list of their ids, anything else its value.
		/// </summary>
		public override void VisitTBoldOclVariableReference(TBoldOclVariableReference N)
		{
			TBoldOclVariableBinding binding = N.VariableBinding;
			var olwBinding = (TBoldOLWVariableBinding)fBindings[binding];
			// Not found means the variable is bound outside the expression: its value is captured
			// now and reused by later references to the same binding.
			if (olwBinding == null)
			{
				olwBinding = new TBoldOLWVariableBinding(N.Position, binding.VariableName, ClassIndex(binding.OclType));
				olwBinding.ExternalVarvalue = ExternalValue(binding.Element);
				fBindings[binding] = olwBinding;
				fExternalVarBindings.Add(olwBinding);
			}
			fResult = new TBoldOLWVariableReference(N.Position, olwBinding);
		}

		private object ExternalValue(IElement Element)
		{
			// An object gives its id; a non-primitive collection gives one id per item, with null
			// for an item that is not an object instance; anything else gives its plain value, and
			// a null element gives null.
			if (Element is IObject)
			{
				return IdOf(((IObject)Element).ObjectInstance);
			}
			if (Element is IElementCollection && Element.ContentType != ContentType.Primitive)
			{
				IElementCollection list = (IElementCollection)Element;
				var ids = new ArrayList();
				for (int i = 0; i < list.Count; i++)
				{
					ids.Add(IdOf(list[i] as IObjectInstance));
				}
				return ids;
			}
			return (Element == null) ? null : Element.AsObject;
		}

		private object IdOf(IObjectInstance Instance)
		{
			return (Instance == null) ? null : fCache.GetIdByLocator(fObjRepProv.LocatorForIObject(Instance));
		}

		public override void VisitTBoldOclTypeNode(TBoldOclTypeNode N)
		{
			IClass cls = N.ClassifierValue as IClass;
			fResult = new TBoldOLWTypeNode(N.Position, N.typeName, (cls == null) ? -1 : cls.EcoClass.InternalIndex);
		}

		public override void VisitTBoldOclStrLiteral(TBoldOclStrLiteral N)
		{
			fResult = new TBoldOLWStrLiteral(N.Position, N.StrValue);
		}

		public override void VisitTBoldOclIntLiteral(TBoldOclIntLiteral N)
		{
			fResult = new TBoldOLWIntLiteral(N.Position, N.IntValue);
		}

		public override void VisitTBoldOclNumericLiteral(TBoldOclNumericLiteral N)
		{
			fResult = new TBoldOLWFloatLiteral(N.Position, N.FloatValue);
		}

		public override void VisitTBoldOclDateLiteral(TBoldOclDateLiteral N)
		{
			fResult = new TBoldOLWDateLiteral(N.Position, N.DateValue);
		}

		public override void VisitTBoldOclTimeLiteral(TBoldOclTimeLiteral N)
		{
			fResult = new TBoldOLWTimeLiteral(N.Position, N.TimeValue);
		}

		public override void VisitTBoldOclTypedEnumLiteral(TBoldOclTypedEnumLiteral N)
		{
			var result = new TBoldOLWEnumLiteral(N.Position);
			// The literal is carried as the integer value of its enumeration literal.
			result.Intvalue = Convert.ToInt32(N.EnumValue.EcoEnumerationLiteral.EnumValue);
			fResult = result;
		}

		public override void VisitTBoldOclNamedEnumLiteral(TBoldOclNamedEnumLiteral N)
		{
			Fail(N);
		}

		public override void VisitTBoldOclCollectionLiteral(TBoldOClCollectionLiteral N)
		{
			Fail(N);
		}
	}
}
