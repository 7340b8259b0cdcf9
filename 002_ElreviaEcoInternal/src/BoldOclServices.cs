/*
 * Provides three OCL services over the TBoldOcl base: a query evaluator with subscription support
 * (TBoldOclService), a persistence-side service that turns an expression into an AbstractCondition
 * and hands it to the persistence service (TBoldOclPsService), and an action-language evaluator
 * that wraps each evaluation in an undo transaction (TBoldActionService). The persistence and
 * action services take an existing IOclService, cast it to TBoldOclService, copy its CanEvaluate
 * flag and build their own symbol dictionary over its Help, so the TBoldOclService must be
 * constructed first. Every constructor builds the symbol table before calling InstallVariables and
 * installing its own symbol set. The ExpressionType, ExpressionModelInfo, ExpressionIsReadOnly and
 * operation members hide the base members with `new` and forward to them unchanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.Ocl;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Framework;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.Internal.Units;

namespace Elrevia.Eco.Internal {
	/// <summary>
	/// Builds persistence conditions from OCL text and runs them through the persistence service,
	/// reusing the cache, object representation provider and help of the TBoldOclService it was
	/// created from.
	/// </summary>
	[TUnitNameAttribute("Elrevia.Eco.Internal.BoldOcl")]
	public class TBoldOclPsService: TBoldOcl, IOclPsService {
		/// <summary>
		/// Source of the cache and object representation provider; they are read from it each time
		/// a condition is created, so later changes to them on that service take effect here.
		/// </summary>
		internal TBoldOclService fOcl;
		/// <summary>
		/// The same help object as fOcl.Help; Execute uses its PersistenceService to fetch the
		/// objects matching a condition.
		/// </summary>
		internal TBoldOclSymbolHelp fHelp;

		/// <summary>
		/// Walks the already checked OCL tree with a TBoldOLWNodeMaker to build a node tree. If the
		/// walk fails, it raises a semantic error that carries the failure position and reason.
		/// Otherwise it wraps the node tree, the external variable bindings, the expression text
		/// and the root in a TBoldOclCondition.
		/// </summary>
		internal AbstractCondition CreateOclCondition(string _Expr, IElement Root, TBoldOclEntry OclEntry, TBoldOclEnvironment Env) {
			AbstractCondition __Result = default(AbstractCondition);
			TBoldOLWNodeMaker NodeMaker;
			int i;
			TBoldOclCondition Cond;
			NodeMaker = new TBoldOLWNodeMaker(OclEntry.Ocl, Env, fSymbolTable.Help, fOcl.fCache, fOcl.fObjRepProv);
			OclEntry.Ocl.AcceptVisitor(NodeMaker);
			if (NodeMaker.Failed) {
				throw new EBoldOclRunTimeError("%d:%s", new object[]{NodeMaker.FailurePosition, NodeMaker.FailureReason}, EBoldOCLError.ErrorFlags.apSemantic);
			}
			else {
				// The condition is keyed by the internal index of the Eco class of the
				// expression's element type; the cast requires that UML type to be an IClass and
				// throws otherwise.
				Cond = new TBoldOclCondition(((IClass)(OclEntry.Ocl.OclType.ElementType.UMLType)).EcoClass.InternalIndex);
				// Each external binding is moved into the condition's environment, then the node
				// maker's list is emptied, so the bindings are held only by the condition.
				for (i = 0; i <= NodeMaker.ExternalVarBindings.Count - 1; i++) {
					Cond.Env.Add(NodeMaker.ExternalVarBindings[i] as TBoldOLWVariableBinding);
				}
				NodeMaker.ExternalVarBindings.Clear();
				Cond.OclExpr = _Expr;
				Cond.RootNode = NodeMaker.RootNode;
				// Attaches the condition to the root element using the OCL service's current cache
				// and object representation provider.
				Cond.AddToContext(Root, fOcl.fCache, fOcl.fObjRepProv);
				__Result = Cond;
			}
			return __Result;
		}

		/// <summary>
		/// Turns an expression into a retrieve condition. It refuses to run when the evaluator was
		/// created unable to evaluate. It logs the expression and bumps the global counter. It then
		/// builds an environment from GlobalEnv plus the caller's variables and semantic-checks the
		/// expression against the root's UML type. Returns null when the expression is constant and
		/// has already been evaluated once, because no condition is built in that case.
		/// </summary>
		public AbstractCondition CreateRetrieveCondition(IElement root, IExternalVariableList vars, string expression) 
		{
			if (!fCanEvaluate) {
				throw new EBoldOclRunTimeError(BoldOclConst.sEvaluatorUnfitForEvaluation);
			}
			AbstractCondition __Result = default(AbstractCondition);
			TBoldOclEnvironment Env;
			TBoldOclEntry OclEntry = default(TBoldOclEntry);
			__Result = null;
			Env = null;
			BoldOcl.BoldOclLog(expression);
			try {
				BoldOcl.OclCounter++;
				// A null root gives a null context, so the expression is checked without a self
				// type.
				IClassifier context = root != null ? root.UmlType : null;
				try {
					Env = new TBoldOclEnvironment(GlobalEnv);
					AddVarsToEnv(Env, vars, true);
					// The third argument is true only when no variable list was passed.
					SemanticCheck(expression, context, vars == null, ref OclEntry, Env);
					if (!OclEntry.Ocl.IsConstant || !OclEntry.EvaluatedOnce) {
						// Self must point at the root before the node maker runs, because the
						// condition is built from this entry.
						OclEntry.SelfVar.SetReferenceElement(root);
						__Result = CreateOclCondition(expression, root, OclEntry, Env);
					}
				} catch (EBoldOCLAbort E) {
					E.OCL = expression;
					E.FixError();
					throw;
				} catch (EBoldOCLError E) {
					E.OCL = expression;
					E.FixError();
					throw;
				}
			} finally {
				Env.Free();
				// An entry owned by the symbol dictionary is kept for reuse but has its referenced
				// values dropped and is marked free for other evaluations. A private entry is
				// freed here.
				if (OclEntry != null) {
					if (OclEntry.OwnedByDictionary) {
						OclEntry.ClearReferencedValues();
						OclEntry.UsedByOtherEvaluation = false;
					}
					else {
						OclEntry.Free();
						OclEntry = null;
					}
				}
			}
			return __Result;
		}

		/// <summary>
		/// Convenience overloads pass no root and no variables where not given, and -1 and 0 as
		/// maxAnswers and offset unless supplied.
		/// </summary>
		public IObjectList Execute(string expression) {
			IObjectList __Result = default(IObjectList);
			__Result = Execute(null, null, expression, -1, 0);
			return __Result;
		}

		public IObjectList Execute(string expression, int maxAnswers, int offset) {
			IObjectList __Result = default(IObjectList);
			__Result = Execute(null, null, expression, maxAnswers, offset);
			return __Result;
		}

		public IObjectList Execute(IElement root, string expression) {
			IObjectList __Result = default(IObjectList);
			__Result = Execute(root, null, expression, -1, 0);
			return __Result;
		}

		/// <summary>
		/// Whatever CreateRetrieveCondition returns, including null for an already evaluated
		/// constant, is passed with the paging arguments straight to GetAllWithCondition.
		/// </summary>
		public IObjectList Execute(IElement root, IExternalVariableList variableList, string expression, int maxAnswers, int offset) {
			IObjectList __Result = default(IObjectList);
			AbstractCondition Cond;
			Cond = CreateRetrieveCondition(root, variableList, expression);
			__Result = fHelp.PersistenceService.GetAllWithCondition(Cond, maxAnswers, offset);
			return __Result;
		}

		/// <summary>
		/// OclService must be a TBoldOclService, or the cast throws. The symbol table and help are
		/// taken from it before InstallVariables and the persistence symbol set are installed,
		/// because both depend on them.
		/// </summary>
		public TBoldOclPsService(IEcoTypeSystem Model, IOclService OclService)
			: base(Model) {
			fOcl = (TBoldOclService)OclService;
			fSymbolTable = new TBoldSymbolDictionary(fOcl.Help);
			fHelp = fOcl.Help;
			fCanEvaluate = fOcl.CanEvaluate;
			InstallVariables();
			TBoldDefaultOclPsSymbolFactory.InstallSymbols(this);
		}

		/// <summary>
		/// Forces BoldOcl's type initializer to run before this type is used, since instances rely
		/// on its static members such as BoldOclLog and OclCounter.
		/// </summary>
		static TBoldOclPsService() {
			RuntimeHelpers.RunClassConstructor(typeof(BoldOcl).TypeHandle);
		}
		
		/// <summary>
		/// These hiding members forward to the base so that the public surface and interface
		/// mapping bind to this class.
		/// </summary>
		public new IClassifier ExpressionType(/* [In] */string expression, IClassifier context, bool reRaise) {
			IClassifier __Result = default(IClassifier);
			__Result = base.ExpressionType(expression, context, reRaise);
			return __Result;
		}

		public new IClassifier ExpressionType(/* [In] */string expression, IClassifier context, bool reRaise, /* [In] */IExternalVariableList variableList) {
			IClassifier __Result = default(IClassifier);
			__Result = base.ExpressionType(expression, context, reRaise, variableList);
			return __Result;
		}

		public new IStructuralFeature ExpressionModelInfo(/* [In] */string expression, IClassifier context, bool reRaise) {
			IStructuralFeature __Result = default(IStructuralFeature);
			__Result = base.ExpressionModelInfo(expression, context, reRaise);
			return __Result;
		}

		public new IStructuralFeature ExpressionModelInfo(/* [In] */string expression, IClassifier context, bool reRaise, /* [In] */IExternalVariableList variableList) {
			IStructuralFeature __Result = default(IStructuralFeature);
			__Result = base.ExpressionModelInfo(expression, context, reRaise, variableList);
			return __Result;
		}

		public new bool ExpressionIsReadOnly(/* [In] */string expression, IClassifier context, bool reRaise) {
			bool __Result = false;
			__Result = base.ExpressionIsReadOnly(expression, context, reRaise);
			return __Result;
		}

		public new bool ExpressionIsReadOnly(/* [In] */string expression, IClassifier context, bool reRaise, /* [In] */IExternalVariableList variableList) {
			bool __Result = false;
			__Result = base.ExpressionIsReadOnly(expression, context, reRaise, variableList);
			return __Result;
		}

		/// <summary>
		/// Explicit ITypeService implementation routed through the public getter so both views
		/// return the base list.
		/// </summary>
		IOclOperation[] global::Elrevia.Eco.Services.ITypeService.InstalledOclOperations { get { return get_InstalledOclOperations(); } }
		public new IOclOperation[] get_InstalledOclOperations() {
			IOclOperation[] __Result = default(IOclOperation[]);
			__Result = base.InstalledOclOperations;
			return __Result;
		}
		public new void InstallOperation(IOclOperation operation) {
			base.InstallOperation(operation);
		}
	}

	/// <summary>
	/// Main OCL evaluator. It owns the symbol help and holds the cache and object representation
	/// provider that the persistence service reads.
	/// </summary>
	[TUnitNameAttribute("Elrevia.Eco.Internal.BoldOcl")]
	public class TBoldOclService: TBoldOcl, IOclService, IDefaultOclService {
		/// <summary>
		/// Set only through the IDefaultOclService ObjectRepresentationProvider property.
		/// TBoldOclPsService reads it directly when building conditions.
		/// </summary>
		internal IObjectRepresentationProvider fObjRepProv;
		/// <summary>
		/// Set only through the IDefaultOclService Cache property. It has no effect on the help and
		/// is read by TBoldOclPsService.
		/// </summary>
		internal ICache fCache;
		/// <summary>
		/// Created in the constructor and shared with the persistence and action services built
		/// from this one.
		/// </summary>
		internal TBoldOclSymbolHelp fHelp;

		/// <summary>
		/// Every Evaluate overload funnels into EvaluateAndSubscribe with both subscribers null, so
		/// plain evaluation places no subscriptions.
		/// </summary>
		public IElement Evaluate(string expression) {
			IElement __Result = default(IElement);
			__Result = EvaluateAndSubscribe(null, expression, null, null);
			return __Result;
		}

		public IElement Evaluate(string expression, IExternalVariableList vars) {
			IElement __Result = default(IElement);
			__Result = EvaluateAndSubscribe(null, vars, expression, null, null);
			return __Result;
		}

		public IElement Evaluate(IElement root, string expression) {
			IElement __Result = default(IElement);
			__Result = EvaluateAndSubscribe(root, expression, null, null);
			return __Result;
		}

		/// <summary>
		/// The interface orders the variables before the expression; this adapter reorders them for
		/// the public overload.
		/// </summary>
		IElement IOclService.Evaluate(IElement root, IExternalVariableList vars, string expression) { return Evaluate(root, expression, vars); }
		public IElement Evaluate(IElement root, string expression, IExternalVariableList vars) {
			IElement __Result = default(IElement);
			__Result = EvaluateAndSubscribe(root, vars, expression, null, null);
			return __Result;
		}

		/// <summary>
		/// The core entry point. A null or empty expression yields the root itself: for example,
		/// EvaluateAndSubscribe(obj, null, null, "", s1, s2) returns obj and subscribes s1 to obj's
		/// value, while s2 is unused. Any other expression is evaluated by InternalEvaluate with
		/// both subscribers packed into a SubscriberPair.
		/// </summary>
		public IElement EvaluateAndSubscribe(IElement root, IClassifier Context, IExternalVariableList vars, string expression, ISubscriber reevaluateSubscriber, ISubscriber resubscribeSubscriber) {
			IElement __Result = default(IElement);
			if (string.IsNullOrEmpty(expression)) {
				if ((reevaluateSubscriber != null) && (root != null)) {
					root.SubscribeToValue(reevaluateSubscriber);
				}
				__Result = root;
			}
			else {
				__Result = InternalEvaluate(expression, root, Context, new SubscriberPair(reevaluateSubscriber, resubscribeSubscriber), vars);
			}
			return __Result;
		}

		public IElement EvaluateAndSubscribe(IElement root, string expression, ISubscriber reevaluateSubscriber, ISubscriber resubscribeSubscriber) {
			IElement __Result = default(IElement);
			__Result = EvaluateAndSubscribe(root, null, null, expression, reevaluateSubscriber, resubscribeSubscriber);
			return __Result;
		}

		public IElement EvaluateAndSubscribe(IElement root, IExternalVariableList vars, string expression, ISubscriber reevaluateSubscriber, ISubscriber resubscribeSubscriber) {
			IElement __Result = default(IElement);
			__Result = EvaluateAndSubscribe(root, null, vars, expression, reevaluateSubscriber, resubscribeSubscriber);
			return __Result;
		}

		public IElement EvaluateAndSubscribe(IElement root, IClassifier Context, string expression, ISubscriber reevaluateSubscriber, ISubscriber resubscribeSubscriber) {
			IElement __Result = default(IElement);
			__Result = EvaluateAndSubscribe(root, Context, null, expression, reevaluateSubscriber, resubscribeSubscriber);
			return __Result;
		}

		/// <summary>
		/// Returns a DerivedElement over the root, this service and the expression; nothing is
		/// evaluated here.
		/// </summary>
		public IElement GetDerivedElement(IElement root, string expression) {
			IElement __Result = default(IElement);
			__Result = new DerivedElement(root, this, expression);
			return __Result;
		}

		/// <summary>
		/// The factory and service properties below store their values on the symbol table's help
		/// object rather than on this class.
		/// </summary>
		IVariableFactoryService global::Elrevia.Eco.Internal.CoreGate.IDefaultOclService.VariableFactory { get { return get_VariableFactory(); } set { set_VariableFactory(value); } }
		public IVariableFactoryService get_VariableFactory() {
			IVariableFactoryService __Result = default(IVariableFactoryService);
			__Result = fSymbolTable.Help.VariableFactory;
			return __Result;
		}

		public void set_VariableFactory(IVariableFactoryService value) {
			fSymbolTable.Help.VariableFactory = value;
		}

		IObjectFactoryService global::Elrevia.Eco.Internal.CoreGate.IDefaultOclService.ObjectFactory { get { return get_ObjectFactory(); } set { set_ObjectFactory(value); } }
		public IObjectFactoryService get_ObjectFactory() {
			IObjectFactoryService __Result = default(IObjectFactoryService);
			__Result = fSymbolTable.Help.ObjectFactory;
			return __Result;
		}

		public void set_ObjectFactory(IObjectFactoryService value) {
			fSymbolTable.Help.ObjectFactory = value;
		}

		IExternalIdService global::Elrevia.Eco.Internal.CoreGate.IDefaultOclService.ExternalIdService { get { return get_ExternalIdService(); } set { set_ExternalIdService(value); } }
		public IExternalIdService get_ExternalIdService() {
			IExternalIdService __Result = default(IExternalIdService);
			__Result = fSymbolTable.Help.ExternalIdService;
			return __Result;
		}

		public void set_ExternalIdService(IExternalIdService value) {
			fSymbolTable.Help.ExternalIdService = value;
		}

		IExtentService global::Elrevia.Eco.Internal.CoreGate.IDefaultOclService.ExtentService { get { return get_ExtentService(); } set { set_ExtentService(value); } }
		public IExtentService get_ExtentService() {
			IExtentService __Result = default(IExtentService);
			__Result = fSymbolTable.Help.ExtentService;
			return __Result;
		}

		public void set_ExtentService(IExtentService value) {
			fSymbolTable.Help.ExtentService = value;
		}

		IPersistenceService global::Elrevia.Eco.Internal.CoreGate.IDefaultOclService.PersistenceService { get { return get_PersistenceService(); } set { set_PersistenceService(value); } }
		public IPersistenceService get_PersistenceService() {
			IPersistenceService __Result = default(IPersistenceService);
			__Result = fSymbolTable.Help.PersistenceService;
			return __Result;
		}

		public void set_PersistenceService(IPersistenceService value) {
			fSymbolTable.Help.PersistenceService = value;
		}

		IVersionService global::Elrevia.Eco.Internal.CoreGate.IDefaultOclService.VersionService { get { return get_VersionService(); } set { set_VersionService(value); } }
		public IVersionService get_VersionService() {
			IVersionService __Result = default(IVersionService);
			__Result = fSymbolTable.Help.VersionService;
			return __Result;
		}

		public void set_VersionService(IVersionService value) {
			fSymbolTable.Help.VersionService = value;
		}

		IUndoService global::Elrevia.Eco.Internal.CoreGate.IDefaultOclService.UndoService { get { return get_UndoService(); } set { set_UndoService(value); } }
		public IUndoService get_UndoService() {
			IUndoService __Result = default(IUndoService);
			__Result = fSymbolTable.Help.UndoService;
			return __Result;
		}

		public void set_UndoService(IUndoService value) {
			fSymbolTable.Help.UndoService = value;
		}

		/// <summary>
		/// Unlike the services above, the cache and object representation provider live in fields
		/// of this class.
		/// </summary>
		ICache global::Elrevia.Eco.Internal.CoreGate.IDefaultOclService.Cache { get { return get_Cache(); } set { set_Cache(value); } }
		public ICache get_Cache() {
			ICache __Result = default(ICache);
			__Result = fCache;
			return __Result;
		}

		public void set_Cache(ICache value) {
			fCache = value;
		}

		IObjectRepresentationProvider global::Elrevia.Eco.Internal.CoreGate.IDefaultOclService.ObjectRepresentationProvider { get { return get_ObjectRepresentationProvider(); } set { set_ObjectRepresentationProvider(value); } }
		public IObjectRepresentationProvider get_ObjectRepresentationProvider() {
			IObjectRepresentationProvider __Result = default(IObjectRepresentationProvider);
			__Result = fObjRepProv;
			return __Result;
		}

		public void set_ObjectRepresentationProvider(IObjectRepresentationProvider value) {
			fObjRepProv = value;
		}

		/// <summary>
		/// Exposes this instance as its own IOclService.
		/// </summary>
		IOclService global::Elrevia.Eco.Internal.CoreGate.IDefaultOclService.OclService { get { return get_OclService(); } }
		public IOclService get_OclService() {
			IOclService __Result = default(IOclService);
			__Result = this;
			return __Result;
		}

		/// <summary>
		/// The help is built first and receives fCanEvaluate by reference, so the help sets that
		/// flag. The symbol table is built over Help only after fHelp is assigned. Query methods
		/// from the model are installed last, after variables and default symbols.
		/// </summary>
		public TBoldOclService(IEcoTypeSystem Model)
			: base(Model) {
			fHelp = new TBoldOclSymbolHelp(Model, this, ref fCanEvaluate);
			fSymbolTable = new TBoldSymbolDictionary(Help);
			InstallVariables();
			TBoldDefaultOclSymbolFactory.InstallSymbols(this);
			OclMethodInstaller.InstallQueryMethods(this, Model);
		}

		[Browsable(false)]
		public TBoldOclSymbolHelp Help {
			get  {
					return fHelp;
				}
		}

		/// <summary>
		/// Fixed during construction by the help; the persistence and action services copy it once
		/// when they are built.
		/// </summary>
		[Browsable(false)]
		public bool CanEvaluate {
			get  {
					return fCanEvaluate;
				}
		}

		/// <summary>
		/// Ensures BoldOcl's static state is initialized before this type is used.
		/// </summary>
		static TBoldOclService() {
			RuntimeHelpers.RunClassConstructor(typeof(BoldOcl).TypeHandle);
		}

		public new IClassifier ExpressionType(/* [In] */string expression, IClassifier context, bool reRaise) {
			IClassifier __Result = default(IClassifier);
			__Result = base.ExpressionType(expression, context, reRaise);
			return __Result;
		}

		public new IClassifier ExpressionType(/* [In] */string expression, IClassifier context, bool reRaise, /* [In] */IExternalVariableList variableList) {
			IClassifier __Result = default(IClassifier);
			__Result = base.ExpressionType(expression, context, reRaise, variableList);
			return __Result;
		}

		public new IStructuralFeature ExpressionModelInfo(/* [In] */string expression, IClassifier context, bool reRaise) {
			IStructuralFeature __Result = default(IStructuralFeature);
			__Result = base.ExpressionModelInfo(expression, context, reRaise);
			return __Result;
		}

		public new IStructuralFeature ExpressionModelInfo(/* [In] */string expression, IClassifier context, bool reRaise, /* [In] */IExternalVariableList variableList) {
			IStructuralFeature __Result = default(IStructuralFeature);
			__Result = base.ExpressionModelInfo(expression, context, reRaise, variableList);
			return __Result;
		}

		public new bool ExpressionIsReadOnly(/* [In] */string expression, IClassifier context, bool reRaise) {
			bool __Result = false;
			__Result = base.ExpressionIsReadOnly(expression, context, reRaise);
			return __Result;
		}

		public new bool ExpressionIsReadOnly(/* [In] */string expression, IClassifier context, bool reRaise, /* [In] */IExternalVariableList variableList) {
			bool __Result = false;
			__Result = base.ExpressionIsReadOnly(expression, context, reRaise, variableList);
			return __Result;
		}

		IOclOperation[] global::Elrevia.Eco.Services.ITypeService.InstalledOclOperations { get { return get_InstalledOclOperations(); } }
		public new IOclOperation[] get_InstalledOclOperations() {
			IOclOperation[] __Result = default(IOclOperation[]);
			__Result = base.InstalledOclOperations;
			return __Result;
		}
		public new void InstallOperation(IOclOperation operation) {
			base.InstallOperation(operation);
		}
	}

	/// <summary>
	/// Action-language evaluator. It installs assignment and the model's non-query methods on top
	/// of the query methods, and runs each evaluation inside an undo transaction.
	/// </summary>
	[TUnitNameAttribute("Elrevia.Eco.Internal.BoldOcl")]
	public class TBoldActionService: TBoldOcl, IActionLanguageService {
		internal TBoldOclSymbolHelp fHelp;

		/// <summary>
		/// The Execute overloads discard the result of the matching Evaluate call.
		/// </summary>
		public void Execute(string expression) {
			Execute(null, expression, null);
		}

		public void Execute(string expression, IExternalVariableList vars) {
			Execute(null, expression, vars);
		}

		public void Execute(IElement root, string expression) {
			Execute(root, expression, null);
		}

		public void Execute(IElement root, string expression, IExternalVariableList vars) {
			Evaluate(root, expression, vars);
		}

		public IElement Evaluate(string expression) {
			IElement __Result = default(IElement);
			__Result = Evaluate(null, expression, null);
			return __Result;
		}

		public IElement Evaluate(string expression, IExternalVariableList vars) {
			IElement __Result = default(IElement);
			__Result = Evaluate(null, expression, vars);
			return __Result;
		}
		
		public IElement Evaluate(IElement root, string expression) {
			IElement __Result = default(IElement);
			__Result = Evaluate(root, expression, null);
			return __Result;
		}
		
		/// <summary>
		/// Evaluates with no context and no subscribers inside an undo transaction. The commit sits
		/// inside the try, so a failing commit also triggers a rollback. Any exception rolls back
		/// the transaction and is rethrown.
		/// </summary>
		public IElement Evaluate(IElement root, string expression, IExternalVariableList vars) {
			IElement __Result = default(IElement);
			fHelp.UndoService.StartTransaction();
			try {
				__Result = InternalEvaluate(expression, root, null, new SubscriberPair(null, null), vars);
				fHelp.UndoService.CommitTransaction();
			} catch (Exception) {
				fHelp.UndoService.RollbackTransaction();
				throw;
			}
			return __Result;
		}
		/// <summary>
		/// OclService must be a TBoldOclService. Installs variables first, then the action-language
		/// symbols, the OclAssign operation, the model's non-query methods and finally its query
		/// methods.
		/// </summary>
		public TBoldActionService(IEcoTypeSystem Model, IOclService OclService): base(Model) {
			TBoldOclService Ocl = (TBoldOclService)OclService;
			fSymbolTable = new TBoldSymbolDictionary(Ocl.Help);
			fHelp = Ocl.Help;
			fCanEvaluate = Ocl.CanEvaluate;
			InstallVariables();
			TBoldDefaultActionLanguageSymbolFactory.InstallSymbols(this);
			InstallOperation(new OclAssign());
			OclMethodInstaller.InstallNonQueryMethods(this, Model);
			OclMethodInstaller.InstallQueryMethods(this, Model);
		}

		/// <summary>
		/// Runs BoldOcl's type initializer first so its shared state is ready.
		/// </summary>
		static TBoldActionService() {
			RuntimeHelpers.RunClassConstructor(typeof(BoldOcl).TypeHandle);
		}

		public new IClassifier ExpressionType(/* [In] */string expression, IClassifier context, bool reRaise) {
			IClassifier __Result = default(IClassifier);
			__Result = base.ExpressionType(expression, context, reRaise);
			return __Result;
		}

		public new IClassifier ExpressionType(/* [In] */string expression, IClassifier context, bool reRaise, /* [In] */IExternalVariableList variableList) {
			IClassifier __Result = default(IClassifier);
			__Result = base.ExpressionType(expression, context, reRaise, variableList);
			return __Result;
		}

		public new IStructuralFeature ExpressionModelInfo(/* [In] */string expression, IClassifier context, bool reRaise) {
			IStructuralFeature __Result = default(IStructuralFeature);
			__Result = base.ExpressionModelInfo(expression, context, reRaise);
			return __Result;
		}

		public new IStructuralFeature ExpressionModelInfo(/* [In] */string expression, IClassifier context, bool reRaise, /* [In] */IExternalVariableList variableList) {
			IStructuralFeature __Result = default(IStructuralFeature);
			__Result = base.ExpressionModelInfo(expression, context, reRaise, variableList);
			return __Result;
		}

		public new bool ExpressionIsReadOnly(/* [In] */string expression, IClassifier context, bool reRaise) {
			bool __Result = false;
			__Result = base.ExpressionIsReadOnly(expression, context, reRaise);
			return __Result;
		}

		public new bool ExpressionIsReadOnly(/* [In] */string expression, IClassifier context, bool reRaise, /* [In] */IExternalVariableList variableList) {
			bool __Result = false;
			__Result = base.ExpressionIsReadOnly(expression, context, reRaise, variableList);
			return __Result;
		}

		IOclOperation[] global::Elrevia.Eco.Services.ITypeService.InstalledOclOperations { get { return get_InstalledOclOperations(); } }
		public new IOclOperation[] get_InstalledOclOperations() {
			IOclOperation[] __Result = default(IOclOperation[]);
			__Result = base.InstalledOclOperations;
			return __Result;
		}

		public new void InstallOperation(IOclOperation operation) {
			base.InstallOperation(operation);
		}
	}
}
