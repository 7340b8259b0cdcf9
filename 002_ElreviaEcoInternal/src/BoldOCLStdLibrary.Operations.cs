/*
 * Gives each OCL standard-library operation class a nested class-reference type, a DelphiClassRef
 * or a subclass of a parent operation's reference type, that stands for the operation class as a
 * value. A reference's instance constructor records the operation's runtime type handle. For
 * subclasses of OrderingOperation, AsCollectionOperationBase and EqualityOperationBase it also
 * sets FClassParent to the parent reference's Instance, so the references follow the same
 * inheritance as the operation classes. Each static constructor stores one reference in Instance
 * and then forces the operation class's own static constructor to run. CreateInstance returns a
 * new operation object; the two abstract bases go through Activator instead of new.
 */
using Elrevia.Delphi;
using Elrevia.Eco.Ocl.Support;

namespace Elrevia.Eco.Internal
{
	using BoldOclOperation = Elrevia.Eco.Ocl.Support.OclOperationBase;

	internal partial class IsEmptyOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class IsEmptyOperationType : DelphiClassRef
		{
			/// <summary>
			/// Builds one reference object. The static constructor below calls it once to fill
			/// Instance, and every reference made this way describes IsEmptyOperation.
			/// </summary>
			public IsEmptyOperationType()
			{
				// Stores IsEmptyOperation's runtime handle in the field inherited from
				// DelphiClassRef, which fixes the class this reference stands for. A handle is
				// kept rather than a Type object, and Type.GetTypeFromHandle turns it back into
				// one.
				FInstanceTypeHandle = typeof(IsEmptyOperation).TypeHandle; 
			}

			/// <summary>
			/// Runs once per application domain, before the first instance of this type is created
			/// or a static member declared in it is used. The runtime never runs it twice.
			/// </summary>
			static IsEmptyOperationType()
			{
				// Keeps a single shared reference in Instance. The subclass reference types later
				// in this file read a parent's Instance in the same way to set their FClassParent.
				Instance = new IsEmptyOperation.IsEmptyOperationType();
				// Forces IsEmptyOperation's static constructor to run now, and does nothing if it
				// already has. It comes after Instance is set, so any static initialiser in the
				// operation class that reaches back to this reference finds it assigned.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IsEmptyOperation).TypeHandle);
			}

			/// <summary>
			/// The new modifier hides any CreateInstance inherited from DelphiClassRef, and virtual
			/// opens a fresh slot. A call reaches this body only through a variable typed as this
			/// class or a subclass that overrides it; a call through a DelphiClassRef-typed
			/// variable binds to the hidden base member.
			/// </summary>
			public virtual new object CreateInstance()
			{
				// Each call yields a distinct IsEmptyOperation from its parameterless constructor;
				// nothing is cached, so two calls give two independent operations.
				object result = new IsEmptyOperation();
				return result;
			}
		}
	}
	internal partial class IsNullOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class IsNullOperationType : DelphiClassRef
		{
			/// <summary>
			/// Has the same shape as the IsEmpty reference. It does not set FClassParent, because
			/// IsNullOperation derives straight from the base operation class.
			/// </summary>
			public IsNullOperationType()
			{
				FInstanceTypeHandle = typeof(IsNullOperation).TypeHandle; 
			}

			static IsNullOperationType()
			{
				Instance = new IsNullOperation.IsNullOperationType();
				// The first use of this reference type therefore also completes IsNullOperation's
				// static setup, and always in that order: reference first, then operation.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IsNullOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new IsNullOperation();
				return result;
			}
		}
	}
	internal partial class LengthOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class LengthOperationType : DelphiClassRef
		{
			public LengthOperationType()
			{
				// Every LengthOperationType that is built, not just Instance, records the same
				// handle, so extra copies all describe LengthOperation.
				FInstanceTypeHandle = typeof(LengthOperation).TypeHandle; 
			}

			static LengthOperationType()
			{
				Instance = new LengthOperation.LengthOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LengthOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				// Returns a new LengthOperation on every call, with no reuse between calls.
				object result = new LengthOperation();
				return result;
			}
		}
	}
	internal partial class LessThanOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class StandardOclOperationType : DelphiClassRef
		{
			/// <summary>
			/// This nested type is named StandardOclOperationType rather than after its outer
			/// class. The handle below is what ties it to LessThanOperation, and code outside
			/// reaches it as LessThanOperation.StandardOclOperationType.
			/// </summary>
			public StandardOclOperationType()
			{
				FInstanceTypeHandle = typeof(LessThanOperation).TypeHandle; 
			}

			static StandardOclOperationType()
			{
				Instance = new LessThanOperation.StandardOclOperationType();
				// Fills Instance first, then runs LessThanOperation's class constructor, the same
				// ordering the other references use.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LessThanOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				// Creates the LessThanOperation itself, not an object of the reference type.
				object result = new LessThanOperation();
				return result;
			}
		}
	}
	internal partial class BasicOclOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class BasicOclOperationType : DelphiClassRef
		{
			public BasicOclOperationType()
			{
				FInstanceTypeHandle = typeof(BasicOclOperation).TypeHandle; 
			}

			static BasicOclOperationType()
			{
				// The single BasicOclOperationType kept for shared use; later assignments to
				// Instance elsewhere would replace it.
				Instance = new BasicOclOperation.BasicOclOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BasicOclOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new BasicOclOperation();
				return result;
			}
		}
	}
	internal partial class MaxValueOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class MaxValueOperationType : DelphiClassRef
		{
			public MaxValueOperationType()
			{
				// MaxValueOperation and MinValueOperation have separate, unrelated references;
				// neither is the other's FClassParent.
				FInstanceTypeHandle = typeof(MaxValueOperation).TypeHandle; 
			}

			static MaxValueOperationType()
			{
				Instance = new MaxValueOperation.MaxValueOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MaxValueOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new MaxValueOperation();
				return result;
			}
		}
	}
	internal partial class MinValueOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class MinValueOperationType : DelphiClassRef
		{
			public MinValueOperationType()
			{
				// Records MinValueOperation's handle, the counterpart of the MaxValue reference
				// above.
				FInstanceTypeHandle = typeof(MinValueOperation).TypeHandle; 
			}

			static MinValueOperationType()
			{
				Instance = new MinValueOperation.MinValueOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MinValueOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new MinValueOperation();
				return result;
			}
		}
	}
	internal partial class CoreOclOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class CoreOclOperationType : DelphiClassRef
		{
			public CoreOclOperationType()
			{
				FInstanceTypeHandle = typeof(CoreOclOperation).TypeHandle; 
			}

			static CoreOclOperationType()
			{
				// Like the others, the reference is created before CoreOclOperation's static
				// constructor is forced to run.
				Instance = new CoreOclOperation.CoreOclOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreOclOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new CoreOclOperation();
				return result;
			}
		}
	}
	internal partial class ExtraOclOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class ExtraOclOperationType : DelphiClassRef
		{
			public ExtraOclOperationType()
			{
				FInstanceTypeHandle = typeof(ExtraOclOperation).TypeHandle; 
			}

			static ExtraOclOperationType()
			{
				// Holds the shared reference for ExtraOclOperation, which derives directly from
				// the base operation class.
				Instance = new ExtraOclOperation.ExtraOclOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExtraOclOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new ExtraOclOperation();
				return result;
			}
		}
	}
	internal partial class ModularOclOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class ModularOclOperationType : DelphiClassRef
		{
			public ModularOclOperationType()
			{
				FInstanceTypeHandle = typeof(ModularOclOperation).TypeHandle; 
			}

			static ModularOclOperationType()
			{
				// A repeated call to RunClassConstructor for ModularOclOperation costs nothing
				// once its static constructor has completed.
				Instance = new ModularOclOperation.ModularOclOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ModularOclOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new ModularOclOperation();
				return result;
			}
		}
	}
	internal partial class NotEmptyOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class NotEmptyOperationType : DelphiClassRef
		{
			public NotEmptyOperationType()
			{
				FInstanceTypeHandle = typeof(NotEmptyOperation).TypeHandle; 
			}

			static NotEmptyOperationType()
			{
				Instance = new NotEmptyOperation.NotEmptyOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NotEmptyOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				// Returns a fresh NotEmptyOperation, which is separate from the IsEmptyOperation
				// earlier in this file.
				object result = new NotEmptyOperation();
				return result;
			}
		}
	}
	internal partial class DerivedOclOperation : EqualityOperationBase
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class DerivedOclOperationType : EqualityOperationBase.AbstractOperationFactory
		{
			/// <summary>
			/// Derives from EqualityOperationBase.AbstractOperationFactory rather than
			/// DelphiClassRef, matching DerivedOclOperation's base class EqualityOperationBase.
			/// </summary>
			public DerivedOclOperationType()
			{
				FInstanceTypeHandle = typeof(DerivedOclOperation).TypeHandle; 
				// Links this reference to the parent factory's shared Instance, so walking up
				// FClassParent from DerivedOclOperation's reference reaches
				// EqualityOperationBase's. The value is read when this constructor runs, so it is
				// whatever that Instance holds at that moment.
				FClassParent = EqualityOperationBase.AbstractOperationFactory.Instance; 
			}

			static DerivedOclOperationType()
			{
				Instance = new DerivedOclOperation.DerivedOclOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DerivedOclOperation).TypeHandle);
			}

			/// <summary>
			/// Being declared new again, this hides the parent factory's CreateInstance. A call
			/// through a variable typed as the parent factory runs the parent's body even when it
			/// holds this reference.
			/// </summary>
			public virtual new object CreateInstance()
			{
				object result = new DerivedOclOperation();
				return result;
			}
		}
	}
	internal partial class AsOclTypeOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class AsOclTypeOperationType : DelphiClassRef
		{
			public AsOclTypeOperationType()
			{
				FInstanceTypeHandle = typeof(AsOclTypeOperation).TypeHandle; 
			}

			static AsOclTypeOperationType()
			{
				Instance = new AsOclTypeOperation.AsOclTypeOperationType();
				// Forces AsOclTypeOperation's static setup. This reference has no parent link,
				// since the operation derives from the base operation class and not from
				// AsCollectionOperationBase.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AsOclTypeOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new AsOclTypeOperation();
				return result;
			}
		}
	}
	internal partial class LegacyOclOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class LegacyOclOperationType : DelphiClassRef
		{
			public LegacyOclOperationType()
			{
				FInstanceTypeHandle = typeof(LegacyOclOperation).TypeHandle; 
			}

			static LegacyOclOperationType()
			{
				// Shared reference for LegacyOclOperation; it has the same pattern and no
				// FClassParent.
				Instance = new LegacyOclOperation.LegacyOclOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LegacyOclOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new LegacyOclOperation();
				return result;
			}
		}
	}
	internal partial class OrderDescendingOperation : OrderingOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class OrderDescendingOperationType : OrderingOperation.OrderingOperationType
		{
			/// <summary>
			/// One of two concrete orderings below OrderingOperation. Its reference inherits
			/// OrderingOperation.OrderingOperationType, so it can be held wherever a reference to
			/// the abstract ordering base is expected.
			/// </summary>
			public OrderDescendingOperationType()
			{
				FInstanceTypeHandle = typeof(OrderDescendingOperation).TypeHandle; 
				// Points FClassParent at the abstract base's Instance, giving the chain from
				// OrderDescendingOperation up to OrderingOperation. OrderByOperationType builds
				// the same link.
				FClassParent = OrderingOperation.OrderingOperationType.Instance; 
			}

			static OrderDescendingOperationType()
			{
				Instance = new OrderDescendingOperation.OrderDescendingOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(OrderDescendingOperation).TypeHandle);
			}

			/// <summary>
			/// Because this method is itself declared new, a call through an
			/// OrderingOperationType-typed variable that holds this reference runs the parent's
			/// Activator-based body, not this one.
			/// </summary>
			public virtual new object CreateInstance()
			{
				object result = new OrderDescendingOperation();
				return result;
			}
		}
	}
	internal abstract partial class OrderingOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class OrderingOperationType : DelphiClassRef
		{
			/// <summary>
			/// Reference for the abstract ordering base. OrderDescendingOperationType and
			/// OrderByOperationType derive from it, and both take its Instance as their
			/// FClassParent.
			/// </summary>
			public OrderingOperationType()
			{
				FInstanceTypeHandle = typeof(OrderingOperation).TypeHandle; 
			}

			static OrderingOperationType()
			{
				Instance = new OrderingOperation.OrderingOperationType();
				// RunClassConstructor also works on abstract types, so OrderingOperation's static
				// setup runs even though no object of exactly that type can be made with new.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(OrderingOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				// Goes through Activator because OrderingOperation is abstract and new
				// OrderingOperation() would not compile. Passing true lets Activator also consider
				// non-public constructors.
				object result = System.Activator.CreateInstance(typeof(OrderingOperation), true);
				return result;
			}
		}
	}
	internal partial class OrderByOperation : OrderingOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class OrderByOperationType : OrderingOperation.OrderingOperationType
		{
			public OrderByOperationType()
			{
				FInstanceTypeHandle = typeof(OrderByOperation).TypeHandle; 
				// Gives OrderByOperation the same parent as OrderDescendingOperation, so the two
				// concrete orderings are siblings under one reference.
				FClassParent = OrderingOperation.OrderingOperationType.Instance; 
			}

			static OrderByOperationType()
			{
				Instance = new OrderByOperation.OrderByOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(OrderByOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				// Creates an OrderByOperation. Only a variable typed as OrderByOperationType or a
				// subclass reaches this body.
				object result = new OrderByOperation();
				return result;
			}
		}
	}
	internal partial class OrderGenericOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class OrderGenericOperationType : DelphiClassRef
		{
			public OrderGenericOperationType()
			{
				// Despite the shared prefix, OrderGenericOperation derives from the base operation
				// class and its reference from DelphiClassRef, so it has no FClassParent link to
				// OrderingOperation.
				FInstanceTypeHandle = typeof(OrderGenericOperation).TypeHandle; 
			}

			static OrderGenericOperationType()
			{
				Instance = new OrderGenericOperation.OrderGenericOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(OrderGenericOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new OrderGenericOperation();
				return result;
			}
		}
	}
	internal partial class RejectOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class RejectOperationType : DelphiClassRef
		{
			public RejectOperationType()
			{
				FInstanceTypeHandle = typeof(RejectOperation).TypeHandle; 
			}

			static RejectOperationType()
			{
				// Stores the RejectOperation reference. RejectOperation and SelectOperation each
				// have independent references with no parent link between them.
				Instance = new RejectOperation.RejectOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RejectOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new RejectOperation();
				return result;
			}
		}
	}
	internal partial class SqlLikeOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class SqlLikeOperationType : DelphiClassRef
		{
			public SqlLikeOperationType()
			{
				FInstanceTypeHandle = typeof(SqlLikeOperation).TypeHandle; 
			}

			static SqlLikeOperationType()
			{
				// Keeps the shared reference for SqlLikeOperation. It and
				// SqlLikeCaseInsensitiveOperation both derive from DelphiClassRef, and neither
				// names the other as parent.
				Instance = new SqlLikeOperation.SqlLikeOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SqlLikeOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new SqlLikeOperation();
				return result;
			}
		}
	}
	internal partial class SqlLikeCaseInsensitiveOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class SqlLikeCaseInsensitiveOperationType : DelphiClassRef
		{
			public SqlLikeCaseInsensitiveOperationType()
			{
				// Records SqlLikeCaseInsensitiveOperation's own handle, so it is told apart from
				// the SqlLikeOperation reference just above.
				FInstanceTypeHandle = typeof(SqlLikeCaseInsensitiveOperation).TypeHandle; 
			}

			static SqlLikeCaseInsensitiveOperationType()
			{
				Instance = new SqlLikeCaseInsensitiveOperation.SqlLikeCaseInsensitiveOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SqlLikeCaseInsensitiveOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new SqlLikeCaseInsensitiveOperation();
				return result;
			}
		}
	}
	internal partial class SelectOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class SelectOperationType : DelphiClassRef
		{
			public SelectOperationType()
			{
				FInstanceTypeHandle = typeof(SelectOperation).TypeHandle; 
			}

			static SelectOperationType()
			{
				// Sets SelectOperation's reference and then triggers SelectOperation's class
				// constructor.
				Instance = new SelectOperation.SelectOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new SelectOperation();
				return result;
			}
		}
	}
	internal partial class SizeOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class SizeOperationType : DelphiClassRef
		{
			public SizeOperationType()
			{
				FInstanceTypeHandle = typeof(SizeOperation).TypeHandle; 
			}

			static SizeOperationType()
			{
				// Shared reference for SizeOperation, which is a separate class from
				// LengthOperation with its own reference.
				Instance = new SizeOperation.SizeOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SizeOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new SizeOperation();
				return result;
			}
		}
	}
	internal partial class SimpleOclOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class SimpleOclOperationType : DelphiClassRef
		{
			public SimpleOclOperationType()
			{
				FInstanceTypeHandle = typeof(SimpleOclOperation).TypeHandle; 
			}

			static SimpleOclOperationType()
			{
				// Fills Instance for SimpleOclOperation before forcing its static initialisation.
				Instance = new SimpleOclOperation.SimpleOclOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SimpleOclOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new SimpleOclOperation();
				return result;
			}
		}
	}
	internal partial class SumOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class SumOperationType : DelphiClassRef
		{
			public SumOperationType()
			{
				FInstanceTypeHandle = typeof(SumOperation).TypeHandle; 
			}

			static SumOperationType()
			{
				Instance = new SumOperation.SumOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SumOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				// Returns a new SumOperation per call.
				object result = new SumOperation();
				return result;
			}
		}
	}
	internal partial class ToLowerOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class ToLowerOperationType : DelphiClassRef
		{
			public ToLowerOperationType()
			{
				FInstanceTypeHandle = typeof(ToLowerOperation).TypeHandle; 
			}

			static ToLowerOperationType()
			{
				// ToLowerOperation and ToUpperOperation each get their own reference; neither is
				// linked as the other's parent.
				Instance = new ToLowerOperation.ToLowerOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ToLowerOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new ToLowerOperation();
				return result;
			}
		}
	}
	internal partial class ToUpperOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class ToUpperOperationType : DelphiClassRef
		{
			public ToUpperOperationType()
			{
				FInstanceTypeHandle = typeof(ToUpperOperation).TypeHandle; 
			}

			static ToUpperOperationType()
			{
				// The ToUpperOperation reference is filled before that class's static constructor
				// runs.
				Instance = new ToUpperOperation.ToUpperOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ToUpperOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new ToUpperOperation();
				return result;
			}
		}
	}
	internal partial class PrimitiveOclOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class PrimitiveOclOperationType : DelphiClassRef
		{
			public PrimitiveOclOperationType()
			{
				FInstanceTypeHandle = typeof(PrimitiveOclOperation).TypeHandle; 
			}

			static PrimitiveOclOperationType()
			{
				// Stores PrimitiveOclOperation's reference; this type derives from DelphiClassRef
				// directly.
				Instance = new PrimitiveOclOperation.PrimitiveOclOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrimitiveOclOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new PrimitiveOclOperation();
				return result;
			}
		}
	}
	internal partial class UnionOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class UnionOperationType : DelphiClassRef
		{
			public UnionOperationType()
			{
				FInstanceTypeHandle = typeof(UnionOperation).TypeHandle; 
			}

			static UnionOperationType()
			{
				// Stores UnionOperation's shared reference and forces its static setup.
				Instance = new UnionOperation.UnionOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UnionOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new UnionOperation();
				return result;
			}
		}
	}
	internal partial class AbsOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class AbsOperationType : DelphiClassRef
		{
			public AbsOperationType()
			{
				FInstanceTypeHandle = typeof(AbsOperation).TypeHandle; 
			}

			static AbsOperationType()
			{
				// AbsOperation's reference is set first, then its class constructor is run.
				Instance = new AbsOperation.AbsOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AbsOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new AbsOperation();
				return result;
			}
		}
	}
	internal partial class AllInstancesAtTimeOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class AllInstancesAtTimeOperationType : DelphiClassRef
		{
			public AllInstancesAtTimeOperationType()
			{
				FInstanceTypeHandle = typeof(AllInstancesAtTimeOperation).TypeHandle; 
			}

			static AllInstancesAtTimeOperationType()
			{
				// Keeps the reference for AllInstancesAtTimeOperation, which has no parent link.
				Instance = new AllInstancesAtTimeOperation.AllInstancesAtTimeOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AllInstancesAtTimeOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new AllInstancesAtTimeOperation();
				return result;
			}
		}
	}
	internal partial class AllLoadedObjectsOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class AllLoadedObjectsOperationType : DelphiClassRef
		{
			public AllLoadedObjectsOperationType()
			{
				FInstanceTypeHandle = typeof(AllLoadedObjectsOperation).TypeHandle; 
			}

			static AllLoadedObjectsOperationType()
			{
				// Shared reference for AllLoadedObjectsOperation, built once per application
				// domain.
				Instance = new AllLoadedObjectsOperation.AllLoadedObjectsOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AllLoadedObjectsOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new AllLoadedObjectsOperation();
				return result;
			}
		}
	}
	internal partial class AllSubClassesOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class AllSubClassesOperationType : DelphiClassRef
		{
			public AllSubClassesOperationType()
			{
				FInstanceTypeHandle = typeof(AllSubClassesOperation).TypeHandle; 
			}

			static AllSubClassesOperationType()
			{
				// Holds AllSubClassesOperation's reference. The class hierarchy here is only the
				// one FClassParent builds, and this type does not set it.
				Instance = new AllSubClassesOperation.AllSubClassesOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AllSubClassesOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new AllSubClassesOperation();
				return result;
			}
		}
	}
	internal partial class AllSuperTypesOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class AllSuperTypesOperationType : DelphiClassRef
		{
			public AllSuperTypesOperationType()
			{
				FInstanceTypeHandle = typeof(AllSuperTypesOperation).TypeHandle; 
			}

			static AllSuperTypesOperationType()
			{
				// Shared reference for AllSuperTypesOperation, filled the same way as the others.
				Instance = new AllSuperTypesOperation.AllSuperTypesOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AllSuperTypesOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new AllSuperTypesOperation();
				return result;
			}
		}
	}
	internal partial class AppendOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class AppendOperationType : DelphiClassRef
		{
			public AppendOperationType()
			{
				FInstanceTypeHandle = typeof(AppendOperation).TypeHandle; 
			}

			static AppendOperationType()
			{
				Instance = new AppendOperation.AppendOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AppendOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				// Returns a new AppendOperation on each call.
				object result = new AppendOperation();
				return result;
			}
		}
	}
	internal partial class AsBagOperation : AsCollectionOperationBase
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class AsBagOperationType : AsCollectionOperationBase.CollectionConversionOperationType
		{
			/// <summary>
			/// First of three conversion references. It derives from
			/// AsCollectionOperationBase.CollectionConversionOperationType, whose name differs from
			/// the base operation class it describes.
			/// </summary>
			public AsBagOperationType()
			{
				FInstanceTypeHandle = typeof(AsBagOperation).TypeHandle; 
				// Links to the conversion base's Instance. AsSequenceOperationType and
				// AsSetOperationType set the same parent, so all three share one FClassParent.
				FClassParent = AsCollectionOperationBase.CollectionConversionOperationType.Instance; 
			}

			static AsBagOperationType()
			{
				Instance = new AsBagOperation.AsBagOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AsBagOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new AsBagOperation();
				return result;
			}
		}
	}
	internal abstract partial class AsCollectionOperationBase : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class CollectionConversionOperationType : DelphiClassRef
		{
			/// <summary>
			/// Reference for the abstract conversion base. It records AsCollectionOperationBase's
			/// handle, not that of any of the concrete conversions.
			/// </summary>
			public CollectionConversionOperationType()
			{
				FInstanceTypeHandle = typeof(AsCollectionOperationBase).TypeHandle; 
			}

			static CollectionConversionOperationType()
			{
				Instance = new AsCollectionOperationBase.CollectionConversionOperationType();
				// Runs AsCollectionOperationBase's static constructor even though the class is
				// abstract.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AsCollectionOperationBase).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				// Uses Activator because AsCollectionOperationBase is abstract and cannot be the
				// target of new. The true argument admits non-public constructors in the lookup.
				object result = System.Activator.CreateInstance(typeof(AsCollectionOperationBase), true);
				return result;
			}
		}
	}
	internal partial class AsSequenceOperation : AsCollectionOperationBase
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class AsSequenceOperationType : AsCollectionOperationBase.CollectionConversionOperationType
		{
			public AsSequenceOperationType()
			{
				FInstanceTypeHandle = typeof(AsSequenceOperation).TypeHandle; 
				// Gives AsSequenceOperation the shared conversion parent, the same one used by
				// AsBag and AsSet.
				FClassParent = AsCollectionOperationBase.CollectionConversionOperationType.Instance; 
			}

			static AsSequenceOperationType()
			{
				Instance = new AsSequenceOperation.AsSequenceOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AsSequenceOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				// A variable typed as the conversion base that holds this reference runs the
				// base's body instead, because this method hides it with new.
				object result = new AsSequenceOperation();
				return result;
			}
		}
	}
	internal partial class AsSetOperation : AsCollectionOperationBase
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class AsSetOperationType : AsCollectionOperationBase.CollectionConversionOperationType
		{
			public AsSetOperationType()
			{
				FInstanceTypeHandle = typeof(AsSetOperation).TypeHandle; 
				// Completes the trio of conversions under AsCollectionOperationBase's reference.
				FClassParent = AsCollectionOperationBase.CollectionConversionOperationType.Instance; 
			}

			static AsSetOperationType()
			{
				Instance = new AsSetOperation.AsSetOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AsSetOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new AsSetOperation();
				return result;
			}
		}
	}
	internal partial class AsStringOperation : BoldOclOperation
	{
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class AsStringOperationType : DelphiClassRef
		{
			public AsStringOperationType()
			{
				// Despite its prefix, AsStringOperation is not in the AsCollectionOperationBase
				// family; its reference derives from DelphiClassRef and sets no parent.
				FInstanceTypeHandle = typeof(AsStringOperation).TypeHandle; 
			}

			static AsStringOperationType()
			{
				Instance = new AsStringOperation.AsStringOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AsStringOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new AsStringOperation();
				return result;
			}
		}
	}
	internal partial class AssociationEndsOperation : BoldOclOperation
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class AssociationEndsOperationType : DelphiClassRef
		{
			public AssociationEndsOperationType()
			{
				FInstanceTypeHandle = typeof(AssociationEndsOperation).TypeHandle; 
			}

			static AssociationEndsOperationType()
			{
				// Stores the shared reference for AssociationEndsOperation and then forces that
				// class's static constructor, the same ordering used throughout this file.
				Instance = new AssociationEndsOperation.AssociationEndsOperationType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AssociationEndsOperation).TypeHandle);
			}

			public virtual new object CreateInstance()
			{
				object result = new AssociationEndsOperation();
				return result;
			}
		}
	}
}
