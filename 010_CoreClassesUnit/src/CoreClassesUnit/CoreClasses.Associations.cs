/*
 * Sets up factory objects for the CoreClasses package and for each association type nested inside
 * it. Each nested _fakeCreatorName derives from TClass and works the same way, differing only in
 * the type it names. Its static constructor stores one instance of the creator in _pvUnitInstance,
 * then forces the named type's own type initializer to run. Its instance constructor records that
 * type's handle in FInstanceTypeHandle, and CreateFromEcoMeta builds a fresh object of that type
 * each time it is called.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Eco.UmlCodeAttributes;

namespace CoreClassesUnit {
  // The UmlMetaAttributeAttribute entries list 24 class types as ownedElement of this package. The
  // association types nested below are not in that list; each carries its own
  // UmlElement("Association") attribute instead. Attribute order has no effect in C#, so the
  // scattered order of this list carries no meaning.
  [UmlMetaAttributeAttribute("ownedElement", typeof(Customer))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(HiredItem))]
  [TUnitNameAttribute("CoreClassesUnit")]
  [UmlMetaAttributeAttribute("ownedElement", typeof(Pricing))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(CustomerClass))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(Boot))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(AdditionalNumber))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(RetailStock))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(HiredItemStatus))]
  [EcoCodeGenVersion("2.0")]
  [UmlMetaAttributeAttribute("ownedElement", typeof(ImageDetails))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(PricingPeriod))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(Barcode))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(Package))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(HireLocation))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(Comment))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(SystemSettings))]
  [UmlElement("Package", Id="1a0f64c6-5513-410f-865c-773610e9deed")]
  [UmlMetaAttributeAttribute("ownedElement", typeof(GroupMember))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(Person))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(Staff))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(Stock))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(SystemAccess))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(Category))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(StockItem))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(StockMovement))]
  [UmlMetaAttributeAttribute("ownedElement", typeof(Hire))]
  public partial class CoreClasses {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class _fakeCreatorName : TClass {
      /// <summary>
      /// The runtime runs this once per application domain, before this creator type is first used,
      /// and other threads wait until it finishes. The self-instance is stored before the
      /// CoreClasses initializer is forced. If that initializer throws, this creator type is left
      /// failed, and every later use of it throws TypeInitializationException.
      /// </summary>
      static _fakeCreatorName() {
        // Creating an instance inside its own static constructor is allowed on the initializing
        // thread. It runs the instance constructor below, so the stored object already holds the
        // CoreClasses handle when it is assigned.
        _pvUnitInstance = new CoreClasses._fakeCreatorName();
        // Runs the CoreClasses type initializer now if it has not run yet; calling this for a type
        // that is already initialized does nothing. An exception from that initializer comes out
        // here wrapped in TypeInitializationException and fails this static constructor too.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClasses).TypeHandle);
      }
      
      /// <summary>
      /// The explicit base() call means TClass's parameterless constructor finishes before
      /// FInstanceTypeHandle is assigned. Anything that constructor does therefore cannot see this
      /// creator's handle.
      /// </summary>
      public _fakeCreatorName() : 
          base() {
        // The handle comes from typeof(CoreClasses), so it identifies the described type, not this
        // nested creator.
        FInstanceTypeHandle = typeof(CoreClasses).TypeHandle;
      }
      
      /// <summary>
      /// Builds a new CoreClasses on every call, with no caching, so two calls give two distinct
      /// objects. The result is typed object and callers must cast it back. Because the method is
      /// virtual, a subclass of this creator can replace it.
      /// </summary>
      public virtual object CreateFromEcoMeta() {
        // Relies on a parameterless CoreClasses constructor. A new expression either yields a
        // non-null reference or throws, so this method never returns null.
        object fakeDotNetBaseObj = new CoreClasses();
        return fakeDotNetBaseObj;
      }
    }
    
    [UmlElement("Association", Id="c71e4d51-3d69-4109-8f7f-19c6f00086f7")]
    public partial class HireStaff {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Same two steps as the package creator, but this forces only HireStaff's initializer. In
        /// C#, nested types initialize independently, so the enclosing CoreClasses initializer is
        /// not run by this.
        /// </summary>
        static _fakeCreatorName() {
          // The qualified name CoreClasses.HireStaff._fakeCreatorName keeps this creator apart
          // from the identically named creators of the other associations. When a block is copied
          // for a new association, this name, both typeof operands and the new expression must all
          // name the same enclosing type.
          _pvUnitInstance = new CoreClasses.HireStaff._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HireStaff).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Points at HireStaff, the enclosing association, so each creator stands for exactly one
          // type.
          FInstanceTypeHandle = typeof(HireStaff).TypeHandle;
        }
        
        /// <summary>
        /// Each call returns a separate HireStaff; two calls compared with ReferenceEquals give
        /// false.
        /// </summary>
        public virtual object CreateFromEcoMeta() {
          object fakeDotNetBaseObj = new HireStaff();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="a6a3667a-08a7-4c46-9fbd-1c1278c1779e")]
    public partial class HireComments {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Runs at most once. If HireComments' initializer throws during the forced run, this
        /// creator type stays failed, and each later access to it throws
        /// TypeInitializationException.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.HireComments._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HireComments).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Assigned after base() returns, so the handle identifies HireComments from the moment
          // this constructor completes.
          FInstanceTypeHandle = typeof(HireComments).TypeHandle;
        }
        
        /// <summary>
        /// Returns the new HireComments typed as object; casting it to any other association type
        /// throws InvalidCastException.
        /// </summary>
        public virtual object CreateFromEcoMeta() {
          object fakeDotNetBaseObj = new HireComments();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="02ef0bcd-b8b7-4691-8494-0058568b776a")]
    public partial class StaffComments {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// The runtime guarantees a single run even if several threads touch this creator at once,
        /// so only one self-instance is stored here.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.StaffComments._fakeCreatorName();
          // Forces StaffComments' static initialization at the moment this creator is first
          // touched, instead of waiting for StaffComments' own first use.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StaffComments).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          FInstanceTypeHandle = typeof(StaffComments).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Relies on a parameterless StaffComments constructor. Declaring only constructors with
          // parameters on that class would break this expression.
          object fakeDotNetBaseObj = new StaffComments();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="c8d2dcf7-479e-41af-95d9-75d868e4a572")]
    public partial class GroupMembers {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Keeps the same order as the other creators: the creator instance is stored first, then
        /// GroupMembers' initializer is forced.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.GroupMembers._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GroupMembers).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // The handle is taken from typeof(GroupMembers), so it names CoreClasses.GroupMembers
          // rather than this nested creator.
          FInstanceTypeHandle = typeof(GroupMembers).TypeHandle;
        }
        
        /// <summary>
        /// Reads no state from the creator; the GroupMembers object comes only from its
        /// parameterless constructor.
        /// </summary>
        public virtual object CreateFromEcoMeta() {
          object fakeDotNetBaseObj = new GroupMembers();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="d81d6046-531f-41f0-bfdd-f76d7b91e3de")]
    public partial class GroupCustomer {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Apart from the type it names, this creator for GroupCustomer matches the others step for
        /// step.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.GroupCustomer._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GroupCustomer).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          FInstanceTypeHandle = typeof(GroupCustomer).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // A parameterless GroupCustomer constructor must remain for this expression to compile.
          // Because this class is nested inside GroupCustomer, it may call that constructor even
          // if it is private.
          object fakeDotNetBaseObj = new GroupCustomer();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="b9e30510-c88e-4870-b5d4-ceedd0d626e9")]
    public partial class AdditionallNumbers {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// AdditionallNumbers appears in four places in this block: the qualified creator name,
        /// both typeof operands and the new expression. Renaming the association means changing all
        /// of them together.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.AdditionallNumbers._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AdditionallNumbers).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Identifies AdditionallNumbers as the type this creator stands for.
          FInstanceTypeHandle = typeof(AdditionallNumbers).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Builds a fresh AdditionallNumbers on every call; nothing is kept between calls.
          object fakeDotNetBaseObj = new AdditionallNumbers();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="1ccb1c7b-3ea9-4c37-b098-bd1565118b27")]
    public partial class CustomerLinks {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// The instance created here runs the constructor below at once. The runtime treats this
        /// type as already initializing on the current thread and does not block or restart
        /// initialization.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.CustomerLinks._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerLinks).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // The creator's own type is never recorded; only CustomerLinks' handle is stored.
          FInstanceTypeHandle = typeof(CustomerLinks).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Returns a new CustomerLinks each time; callers that need the same object must keep the
          // first result themselves.
          object fakeDotNetBaseObj = new CustomerLinks();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="6b53ebcc-d425-42d3-a749-fa5192306cca")]
    public partial class CustomerSkierSettings {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// The forced initializer belongs to CustomerSkierSettings. If it throws, this creator's
        /// static constructor fails with it and the creator type cannot be used afterwards.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.CustomerSkierSettings._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerSkierSettings).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Set once per creator instance; the stored self-instance is one such instance.
          FInstanceTypeHandle = typeof(CustomerSkierSettings).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Uses CustomerSkierSettings' parameterless constructor and hands the result back as
          // object.
          object fakeDotNetBaseObj = new CustomerSkierSettings();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="ed08003d-781d-4c85-a9b1-60fcaee8e214")]
    public partial class PurchaseInterest {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Stores the PurchaseInterest creator instance before forcing PurchaseInterest's type
        /// initializer, the same order as in every other block.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.PurchaseInterest._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PurchaseInterest).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Records PurchaseInterest's handle after the TClass base constructor has finished.
          FInstanceTypeHandle = typeof(PurchaseInterest).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Each call gives a distinct PurchaseInterest object.
          object fakeDotNetBaseObj = new PurchaseInterest();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="92c33dfa-0b5b-4de5-8b58-db4e0ce9c2a5")]
    public partial class CustomerCustomersCustomerClassCustomerClass {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// The long name CustomerCustomersCustomerClassCustomerClass is used identically in all
        /// four type references of this block, and they must stay in step.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.CustomerCustomersCustomerClassCustomerClass._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerCustomersCustomerClassCustomerClass).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Identifies CustomerCustomersCustomerClassCustomerClass, not the Customer or
          // CustomerClass types listed on the package.
          FInstanceTypeHandle = typeof(CustomerCustomersCustomerClassCustomerClass).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Returns a new association object on every call, typed as object.
          object fakeDotNetBaseObj = new CustomerCustomersCustomerClassCustomerClass();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="8f150e6d-3fd3-42c4-9145-7966f836b418")]
    public partial class HiredItems {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// This creator's type is CoreClasses.HiredItems, the nested association. It is separate
        /// from the HiredItem class listed on the package and from its creator.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.HiredItems._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HiredItems).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // The handle names HiredItems, the association, not HiredItem.
          FInstanceTypeHandle = typeof(HiredItems).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Constructs HiredItems, so a cast of the result to HiredItem fails.
          object fakeDotNetBaseObj = new HiredItems();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="0110e822-f966-4c51-9e80-83595787f1d4")]
    public partial class MemberBoarders {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Runs once. The self-instance is stored before MemberBoarders' initializer is forced, so
        /// an exception there still leaves this creator type failed.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.MemberBoarders._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MemberBoarders).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Records MemberBoarders' handle; the base constructor has already returned by this
          // point.
          FInstanceTypeHandle = typeof(MemberBoarders).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Fresh MemberBoarders per call, with no shared instance.
          object fakeDotNetBaseObj = new MemberBoarders();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="0674bf6d-ff00-41d8-820a-700bb0416101")]
    public partial class MemberSkiers {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Creator for MemberSkiers. Forcing its initializer here means any failure in it is
        /// reported when this creator is first touched.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.MemberSkiers._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MemberSkiers).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Names MemberSkiers; the sibling MemberBoarders creator stores a different handle.
          FInstanceTypeHandle = typeof(MemberSkiers).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Relies on MemberSkiers having a parameterless constructor.
          object fakeDotNetBaseObj = new MemberSkiers();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="5796ead6-277d-4602-a19b-2ee7eb45ec3a")]
    public partial class StockPricing {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Same two-step start: store the self-instance, then force StockPricing's type
        /// initializer.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.StockPricing._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StockPricing).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Identifies StockPricing rather than the Stock or Pricing classes listed on the
          // package.
          FInstanceTypeHandle = typeof(StockPricing).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Returns a new StockPricing typed as object.
          object fakeDotNetBaseObj = new StockPricing();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="b5e861ff-04f2-48bd-8021-58de5ed837d8")]
    public partial class PricePeriods {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// The qualified name CoreClasses.PricePeriods._fakeCreatorName must match the typeof
        /// operands below; mixing names would store one creator but force another type's
        /// initializer.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.PricePeriods._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PricePeriods).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Stores PricePeriods' handle for this creator.
          FInstanceTypeHandle = typeof(PricePeriods).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Each call yields a separate PricePeriods object.
          object fakeDotNetBaseObj = new PricePeriods();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="9c3855df-ba1d-4d6a-9f03-68e6ec947787")]
    public partial class HirePricingPeriods {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// HirePricingPeriods gets its own creator, distinct from the PricePeriods creator, with
        /// its own stored instance and handle.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.HirePricingPeriods._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HirePricingPeriods).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // The handle names HirePricingPeriods only.
          FInstanceTypeHandle = typeof(HirePricingPeriods).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Builds HirePricingPeriods through its parameterless constructor.
          object fakeDotNetBaseObj = new HirePricingPeriods();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="228fd3b8-c992-464b-9a88-9059ef72afae")]
    public partial class CategoryPricing {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Forces CategoryPricing's type initializer once this creator has stored itself; a second
        /// forced run for an already initialized type does nothing.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.CategoryPricing._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CategoryPricing).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Records CategoryPricing, not the Category or Pricing classes.
          FInstanceTypeHandle = typeof(CategoryPricing).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Returns a new CategoryPricing on every call.
          object fakeDotNetBaseObj = new CategoryPricing();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="777a18fb-1ab3-4e18-8aff-63d6663632ed")]
    public partial class GroupMembersBonds {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Creator for GroupMembersBonds. This is a different type from GroupMembers, with its own
        /// creator, so their initializers are forced separately.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.GroupMembersBonds._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GroupMembersBonds).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Handle of GroupMembersBonds, set after the base constructor returns.
          FInstanceTypeHandle = typeof(GroupMembersBonds).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // No caching; each call builds a separate GroupMembersBonds.
          object fakeDotNetBaseObj = new GroupMembersBonds();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="4df46d32-a2fe-4764-a238-329c74497330")]
    public partial class GroupMemberPrimaryHirerHireResponsibleFor {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// All four type references in this block spell GroupMemberPrimaryHirerHireResponsibleFor
        /// exactly the same; a mismatch would tie this creator to another type.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.GroupMemberPrimaryHirerHireResponsibleFor._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GroupMemberPrimaryHirerHireResponsibleFor).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Identifies GroupMemberPrimaryHirerHireResponsibleFor as the described type.
          FInstanceTypeHandle = typeof(GroupMemberPrimaryHirerHireResponsibleFor).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Returns a new GroupMemberPrimaryHirerHireResponsibleFor as object.
          object fakeDotNetBaseObj = new GroupMemberPrimaryHirerHireResponsibleFor();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="b60c03bd-a13b-49a2-a886-46951d655230")]
    public partial class GroupMemberMemberSuitDetailsSuitDetailsSuitDetail {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Stores the creator for GroupMemberMemberSuitDetailsSuitDetailsSuitDetail and then forces
        /// that association's initializer.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.GroupMemberMemberSuitDetailsSuitDetailsSuitDetail._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GroupMemberMemberSuitDetailsSuitDetailsSuitDetail).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // The handle refers to the enclosing association, not to the creator nested in it.
          FInstanceTypeHandle = typeof(GroupMemberMemberSuitDetailsSuitDetailsSuitDetail).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Each call constructs a fresh association object.
          object fakeDotNetBaseObj = new GroupMemberMemberSuitDetailsSuitDetailsSuitDetail();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="be65242a-96ff-4800-80aa-3f75ecc34e9f")]
    public partial class HiredStockItems {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// HiredStockItems has its own creator. Forcing its initializer does not initialize
        /// HiredItems or StockItems.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.HiredStockItems._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HiredStockItems).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Names HiredStockItems only.
          FInstanceTypeHandle = typeof(HiredStockItems).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Builds a new HiredStockItems per call.
          object fakeDotNetBaseObj = new HiredStockItems();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="e7b5516d-64f3-4264-97d2-e666e6a23568")]
    public partial class StaffStatusChanges {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// StaffStatusChanges is a different type from StatusChanges below; each forces only its
        /// own initializer.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.StaffStatusChanges._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StaffStatusChanges).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Stores StaffStatusChanges' handle.
          FInstanceTypeHandle = typeof(StaffStatusChanges).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Returns a separate StaffStatusChanges each time.
          object fakeDotNetBaseObj = new StaffStatusChanges();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="07064946-4896-4005-bb82-7b7dee012e09")]
    public partial class StatusChanges {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Creator for StatusChanges, separate from StaffStatusChanges above, with its own
        /// self-instance.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.StatusChanges._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StatusChanges).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // The handle identifies StatusChanges, so the two status-change creators are told apart
          // by this value.
          FInstanceTypeHandle = typeof(StatusChanges).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Fresh StatusChanges per call.
          object fakeDotNetBaseObj = new StatusChanges();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="6aa79429-aeba-4487-bc50-387271d2c0b1")]
    public partial class HiredPackage {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Stores the HiredPackage creator first, then forces HiredPackage's initializer; an
        /// exception there fails this creator for the rest of the application domain.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.HiredPackage._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HiredPackage).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Identifies HiredPackage, not the Package class listed on the package attributes.
          FInstanceTypeHandle = typeof(HiredPackage).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Builds HiredPackage with its parameterless constructor.
          object fakeDotNetBaseObj = new HiredPackage();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="3fdc20cd-1b90-4f39-b2e9-60e16a510bbb")]
    public partial class ItemBarcodes {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// ItemBarcodes follows the same start-up order as every other creator in this file.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.ItemBarcodes._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ItemBarcodes).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Handle of ItemBarcodes, distinct from the Barcode class's type.
          FInstanceTypeHandle = typeof(ItemBarcodes).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // New ItemBarcodes on every call.
          object fakeDotNetBaseObj = new ItemBarcodes();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="e8f92350-15ee-4a71-8016-301a0721a005")]
    public partial class BarcodesScanned {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Creator for BarcodesScanned, initialized independently of the ItemBarcodes creator.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.BarcodesScanned._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BarcodesScanned).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Names BarcodesScanned.
          FInstanceTypeHandle = typeof(BarcodesScanned).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Returns a separate BarcodesScanned object each time.
          object fakeDotNetBaseObj = new BarcodesScanned();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="3a31986f-c288-4c9a-8f45-ed74e6104804")]
    public partial class StockMovements {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// This is the nested StockMovements association, not the StockMovement class; the two have
        /// separate creators.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.StockMovements._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StockMovements).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Handle of StockMovements, the association.
          FInstanceTypeHandle = typeof(StockMovements).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Casting this result to StockMovement fails, since it constructs StockMovements.
          object fakeDotNetBaseObj = new StockMovements();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="7e4b3e13-01dc-4c49-99f8-7d4c86c19107")]
    public partial class MovementsStaff {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Store the MovementsStaff creator, then force MovementsStaff's initializer.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.MovementsStaff._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MovementsStaff).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Identifies MovementsStaff.
          FInstanceTypeHandle = typeof(MovementsStaff).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Fresh MovementsStaff per call.
          object fakeDotNetBaseObj = new MovementsStaff();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="1b3a7b19-29e7-42b9-a3c2-49a51f8157cf")]
    public partial class BarcodeAddedBarcodesStockMovementStockAdded {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// The long association name must match in the qualified creator name, both typeof operands
        /// and the new expression.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.BarcodeAddedBarcodesStockMovementStockAdded._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BarcodeAddedBarcodesStockMovementStockAdded).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Records BarcodeAddedBarcodesStockMovementStockAdded as the described type.
          FInstanceTypeHandle = typeof(BarcodeAddedBarcodesStockMovementStockAdded).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Each call builds a separate association object.
          object fakeDotNetBaseObj = new BarcodeAddedBarcodesStockMovementStockAdded();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="344ebdfa-3071-4762-ba2a-b1292374608a")]
    public partial class BarcodeRemovedBarcodesStockMovementStockRemoved {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// This is the counterpart of the block above with its own creator; neither forces the
        /// other's initializer.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.BarcodeRemovedBarcodesStockMovementStockRemoved._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BarcodeRemovedBarcodesStockMovementStockRemoved).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // The handle names BarcodeRemovedBarcodesStockMovementStockRemoved.
          FInstanceTypeHandle = typeof(BarcodeRemovedBarcodesStockMovementStockRemoved).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // New object on every call, typed as object.
          object fakeDotNetBaseObj = new BarcodeRemovedBarcodesStockMovementStockRemoved();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="c92b45ee-0ad0-49b2-8f24-6be408e13c01")]
    public partial class GenericBooking {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Creator for GenericBooking, started in the same two steps as the others.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.GenericBooking._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GenericBooking).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Stores GenericBooking's handle after base construction.
          FInstanceTypeHandle = typeof(GenericBooking).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Relies on a parameterless GenericBooking constructor.
          object fakeDotNetBaseObj = new GenericBooking();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="e5288214-85c5-460d-8842-7f12fd9ceb79")]
    public partial class CategoryPackages {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Forces CategoryPackages' initializer once the creator has stored itself.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.CategoryPackages._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CategoryPackages).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Identifies CategoryPackages rather than the Category or Package classes.
          FInstanceTypeHandle = typeof(CategoryPackages).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Returns a new CategoryPackages each time.
          object fakeDotNetBaseObj = new CategoryPackages();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="c3d914ba-f57c-4ce7-ab4d-90bf893c86d0")]
    public partial class StockCategories {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// StockCategories gets its own creator and its own forced initialization.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.StockCategories._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StockCategories).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Handle of StockCategories.
          FInstanceTypeHandle = typeof(StockCategories).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Separate StockCategories per call.
          object fakeDotNetBaseObj = new StockCategories();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="8e11656c-5436-4275-b27d-62f84adb6e6f")]
    public partial class StockItems {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// CoreClasses.StockItems is the nested association, distinct from the StockItem class
        /// listed on the package.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.StockItems._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StockItems).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // The handle names StockItems, the association.
          FInstanceTypeHandle = typeof(StockItems).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Constructs StockItems, so a cast to StockItem fails.
          object fakeDotNetBaseObj = new StockItems();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="67fa2e7a-f768-4c9c-8cdd-74b000d6d275")]
    public partial class StockCommentStockCommentComments {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Stores the StockCommentStockCommentComments creator, then forces that association's
        /// initializer.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.StockCommentStockCommentComments._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StockCommentStockCommentComments).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Records StockCommentStockCommentComments.
          FInstanceTypeHandle = typeof(StockCommentStockCommentComments).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // New association object on each call.
          object fakeDotNetBaseObj = new StockCommentStockCommentComments();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="0c3ddbaa-8926-4038-9d23-ec768528e2a5")]
    public partial class StockItemCommentStockItemCommentComments {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Independent of the similarly named StockCommentStockCommentComments block; each has its
        /// own creator and handle.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.StockItemCommentStockItemCommentComments._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StockItemCommentStockItemCommentComments).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Identifies StockItemCommentStockItemCommentComments.
          FInstanceTypeHandle = typeof(StockItemCommentStockItemCommentComments).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Fresh object per call.
          object fakeDotNetBaseObj = new StockItemCommentStockItemCommentComments();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="949d2ded-360a-473c-86f1-f73d059a1d35")]
    public partial class BarcodePrintBarcodesToPrintStockItemParentStockItem {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// The same name must appear in all four type references of this block for the creator to
        /// describe its own enclosing association.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.BarcodePrintBarcodesToPrintStockItemParentStockItem._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BarcodePrintBarcodesToPrintStockItemParentStockItem).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Records BarcodePrintBarcodesToPrintStockItemParentStockItem.
          FInstanceTypeHandle = typeof(BarcodePrintBarcodesToPrintStockItemParentStockItem).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Returns a new instance typed as object.
          object fakeDotNetBaseObj = new BarcodePrintBarcodesToPrintStockItemParentStockItem();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="a58138dc-dbb1-434b-8188-b38488fa6735")]
    public partial class HireBonds {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Creator for HireBonds; forcing its initializer does not touch GroupMembersBonds or
        /// StaffBonds.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.HireBonds._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HireBonds).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Handle of HireBonds.
          FInstanceTypeHandle = typeof(HireBonds).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Separate HireBonds per call.
          object fakeDotNetBaseObj = new HireBonds();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="dbfc311b-495b-4dc2-9392-76f14fd009f8")]
    public partial class HirePayments {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Stores the HirePayments creator, then forces HirePayments' type initializer; any
        /// exception from it is wrapped in TypeInitializationException.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.HirePayments._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HirePayments).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Identifies HirePayments, not StaffPayment.
          FInstanceTypeHandle = typeof(HirePayments).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Builds a new HirePayments each time.
          object fakeDotNetBaseObj = new HirePayments();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="64f1a171-cbe7-49f1-8f4a-48641d28d0b1")]
    public partial class HireParentHireImageDetailsHireImage {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// HireParentHireImageDetailsHireImage follows the standard order: self-instance first,
        /// forced initializer second.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.HireParentHireImageDetailsHireImage._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HireParentHireImageDetailsHireImage).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Names HireParentHireImageDetailsHireImage, not the Hire or ImageDetails classes.
          FInstanceTypeHandle = typeof(HireParentHireImageDetailsHireImage).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Fresh association object per call.
          object fakeDotNetBaseObj = new HireParentHireImageDetailsHireImage();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="eaaf414f-6ac8-4af8-a97e-20c83fcc7eca")]
    public partial class StaffPayment {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// StaffPayment has its own creator, separate from the HirePayments one.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.StaffPayment._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StaffPayment).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Handle of StaffPayment.
          FInstanceTypeHandle = typeof(StaffPayment).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Returns a new StaffPayment on every call.
          object fakeDotNetBaseObj = new StaffPayment();
          return fakeDotNetBaseObj;
        }
      }
    }
    
    [UmlElement("Association", Id="393efa7d-6a81-460a-a6af-2b36686e4a02")]
    public partial class StaffBonds {
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public partial class _fakeCreatorName : TClass {
        /// <summary>
        /// Last creator in the package; it runs once and forces only StaffBonds' initializer.
        /// </summary>
        static _fakeCreatorName() {
          _pvUnitInstance = new CoreClasses.StaffBonds._fakeCreatorName();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StaffBonds).TypeHandle);
        }
        
        public _fakeCreatorName() : 
            base() {
          // Stores StaffBonds' handle after the base constructor returns.
          FInstanceTypeHandle = typeof(StaffBonds).TypeHandle;
        }
        
        public virtual object CreateFromEcoMeta() {
          // Each call gives a distinct StaffBonds, typed as object for the caller to cast.
          object fakeDotNetBaseObj = new StaffBonds();
          return fakeDotNetBaseObj;
        }
      }
    }
  }
}
