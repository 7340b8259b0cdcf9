/*
 * Represents a tender summary whose state is held entirely in an Eco content object. Every
 * property getter and setter forwards to get_MemberByIndex or set_MemberByIndex on eco_Content
 * with a fixed slot number, and the nested Eco_LoopbackIndices constants record the same slot
 * numbers by name. The content is either passed to the content-taking constructor or obtained from
 * the IInternalObjectContentFactory service when the service-provider constructor calls
 * Initialize. Value members unbox with a direct cast, while association members use "as", so a
 * missing link reads as null. A nested list adapter gives typed access to a plain IList of
 * summaries, and each static constructor forces Units.FinanceClassesUnit to initialize first.
 */
using Loopback = Elrevia.Eco.ObjectImplementation.ILoopBack;
using TClass = Elrevia.Delphi.TClass;
using static FinanceClassesUnit.FinanceClasses;
namespace FinanceClassesUnit
{
     [Elrevia.Delphi.TUnitName("FinanceClassesUnit")]
     [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id = "ae40e2b1-4fb2-4c2b-b49b-8952b5b9b9c4")]
     [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("stereotype", (object)"Event")]
     public  partial class     ZkeyTenderSummary  :Loopback, Elrevia.Eco.ObjectRepresentation.IObjectProvider {
                ///<summary> GEN-synch-alias-start </summary>
// <Extern-Implementation Name="ZkeyTenderSummary">
   protected        Elrevia.Eco.ObjectImplementation.IContent     eco_Content;
               #region Default
               /// <summary>
               /// Explicit IObjectProvider implementation. Like the public AsIObject below, it asks
               /// eco_Content, so it throws NullReferenceException while that field is still null.
               /// </summary>
               Elrevia.Eco.ObjectRepresentation.IObject Elrevia.Eco.ObjectRepresentation.IObjectProvider.AsIObject() {
                  Elrevia.Eco.ObjectRepresentation.IObject eco_result = eco_Content.AsIObject();
                  return eco_result;
               }
               /// <summary>
               /// Binds this proxy to a content object supplied by the caller, then runs the
               /// content's AssertLoopbackUnassigned check. The field is assigned first, so if the
               /// check throws, the constructor fails and no object is returned to the caller.
               /// </summary>
               public ZkeyTenderSummary(Elrevia.Eco.ObjectImplementation.IContent content) : base() {
                  this.eco_Content = content;
                  content.AssertLoopbackUnassigned();
               }
               #endregion Default
// </Extern-Implementation>

          [System.ComponentModel.Browsable(false)]
          [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id = "fdefe125-5cd8-45e5-8a89-f9550d5b3b5f", Index = 3)]
          public   double AmountEntered { 
                              // Plain stored value in slot 3. The (System.Double) cast unboxes, so
                              // a null slot throws NullReferenceException, and a boxed int or
                              // float throws InvalidCastException instead of converting.
                              get { System.Double  eco_result = (System.Double)this.eco_Content.get_MemberByIndex(3);
                                    return eco_result;
                                  }
                     // Boxes the value before handing it to the content; no range or sign check
                     // happens here.
                     set { this.eco_Content.set_MemberByIndex(3, (object)value);
                         }
          }
          /// <summary>
          /// Single-valued association end (multiplicity 1) in slot 4. The getter's "as Tender"
          /// turns an empty slot, or an object of another class, into null instead of throwing.
          /// </summary>
          [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("association", typeof(FinanceClasses.ZkeyTenderSummaries), Index = 1)]
          [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("multiplicity", (object)'1')]
          [System.ComponentModel.Browsable(false)]
          [Elrevia.Eco.UmlCodeAttributes.UmlElement("AssociationEnd", Index = 4, Id = "7242ba43-e980-4e5a-bb73-f2e3c93b23e2")]
          public   Tender ZkeyTender { 
                              get { Tender eco_result = this.eco_Content.get_MemberByIndex(4) as Tender;
                                    return eco_result;
                                  }
                     // Passes whatever is given straight to slot 4, null included; this setter
                     // does nothing to the opposite association end itself.
                     set { this.eco_Content.set_MemberByIndex(4, (object)value);
                         }
          }
          /// <summary>
          /// Many-valued association (1..*) in slot 5, exposed without a setter, so the collection
          /// itself cannot be replaced through this property.
          /// </summary>
          [Elrevia.Eco.UmlCodeAttributes.UmlElement("AssociationEnd", Index = 5, Id = "ae262bb4-f900-4734-98c5-41ac044a934d")]
          [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("association", typeof(FinanceClasses.PaymentZkeys), Index = 1)]
          [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("multiplicity", (object)"1..*")]
          [System.ComponentModel.Browsable(false)]
          public   IPaymentList ZkeyPayments { 
                              // Builds a new PaymentListAdapter on every read around the IList the
                              // content returns, so two reads give distinct wrapper objects. If
                              // the slot holds something that is not an IList, the adapter
                              // receives null.
                              get { IPaymentList eco_result = new Payment.PaymentListAdapter(this.eco_Content.get_MemberByIndex(5) as System.Collections.IList);
                                    return eco_result;
                                  }
          }
          /// <summary>
          /// Single-valued link (multiplicity 1) in slot 6, read with "as" so that a missing link
          /// comes back as null.
          /// </summary>
          [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("multiplicity", (object)'1')]
          [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("association", typeof(FinanceClasses.ZkeySummaries), Index = 1)]
          [System.ComponentModel.Browsable(false)]
          [Elrevia.Eco.UmlCodeAttributes.UmlElement("AssociationEnd", Index = 6, Id = "cee56ea5-0b52-4de7-99fa-f2ae417ad3ee")]
          public   Zkey Zkey { 
                              get { Zkey eco_result = this.eco_Content.get_MemberByIndex(6) as Zkey;
                                    return eco_result;
                                  }
                     // Stores the link as given, null included.
                     set { this.eco_Content.set_MemberByIndex(6, (object)value);
                         }
          }
          /// <summary>
          /// Derived, transient total: the tagged OCL expression sums Amount over ZkeyPayments, so
          /// payments of 10.0 and 5.5 give 15.5. This getter does not compute the sum itself. It
          /// only reads and unboxes slot 2 and has no setter.
          /// </summary>
          [Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("derived", "True")]
          [Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("persistence", "transient")]
          [Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.DerivationOCL", "ZkeyPayments.Amount->sum")]
          [System.ComponentModel.Browsable(false)]
          [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id = "87981c01-5105-4204-ba29-b18709efb114", Index = 2)]
          public   double Amount { 
                              get { System.Double  eco_result = (System.Double)this.eco_Content.get_MemberByIndex(2);
                                    return eco_result;
                                  }
          }
          /// <summary>
          /// Derived, transient count from ZkeyPayments-&gt;size, for example 2 for the two
          /// payments above. Slot 1 is unboxed with (System.Int32), so the content must hold a
          /// boxed int, not a long or a double.
          /// </summary>
          [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id = "8347a71c-f214-493e-83dd-f4e3850322f8", Index = 1)]
          [Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("persistence", "transient")]
          [Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("Eco.DerivationOCL", "ZkeyPayments->size")]
          [System.ComponentModel.Browsable(false)]
          [Elrevia.Eco.UmlCodeAttributes.UmlTaggedValue("derived", "True")]
          public   System.Int32  Quantity { 
                              get { System.Int32  eco_result = (System.Int32 )this.eco_Content.get_MemberByIndex(1);
                                    return eco_result;
                                  }
          }
          /// <summary>
          /// Gets the base IObjectInstance for a proxy object.
          /// </summary>
          public   Elrevia.Eco.ObjectRepresentation.IObjectInstance AsIObject() {
             // Makes the same content call as the explicit IObjectProvider.AsIObject, typed here
             // as IObjectInstance.
             Elrevia.Eco.ObjectRepresentation.IObjectInstance result = eco_Content.AsIObject();
             return result;
          }
          /// <summary>
          /// Stored integer in slot 0, which is the first member (Eco_FirstMember).
          /// </summary>
          [System.ComponentModel.Browsable(false)]
          [Elrevia.Eco.UmlCodeAttributes.UmlElement(Id = "26362656-d4f9-49bc-b395-4337b34def8e", Index = 0)]
          public   System.Int32  Register { 
                              get { System.Int32  eco_result = (System.Int32 )this.eco_Content.get_MemberByIndex(0);
                                    return eco_result;
                                  }
                     // Boxes the written value into slot 0; any int is accepted.
                     set { this.eco_Content.set_MemberByIndex(0, (object)value);
                         }
          }
   /// <summary>
   /// This class's own loopback accessors serve no slot: any index throws IndexOutOfRangeException.
   /// A type that overrides them must therefore handle every index it is asked for.
   /// </summary>
   public           virtual object get_MemberByIndex(int index) { throw new System.IndexOutOfRangeException();}
   public           virtual void set_MemberByIndex(int index, object value) { throw new System.IndexOutOfRangeException(); }
   /// <summary>
   /// Creates content only when none exists yet, so a second call leaves the existing content in
   /// place. The factory is looked up as a service. "as" yields null if the provider returns no
   /// such factory, and the CreateContent call then throws NullReferenceException.
   /// </summary>
   protected  void Initialize(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider) {
      if (this.eco_Content == null) {
         Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory factory = 
            serviceProvider.GetEcoService(
               typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory))
                  as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory; 
         // The factory receives this proxy. LoopbackValid follows the assignment, so eco_Content
         // is already set when it runs.
         this.eco_Content = factory.CreateContent(this);
         this.eco_Content.LoopbackValid();
      }
   }
   /// <summary>
   /// Undoes Initialize: it hands the content back to the factory through CreateContentFailed and
   /// clears the field, so a later Initialize would create new content. It does nothing when no
   /// content is attached.
   /// </summary>
   protected  void Deinitialize(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider) {
      if (this.eco_Content != null) {
         Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory factory = 
            serviceProvider.GetEcoService(
               typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory))
                  as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
         factory.CreateContentFailed(this.eco_Content, this);
         this.eco_Content = null;
      }
   }
   /// <summary>
   /// Service-provider path: content is created first. Any exception raised inside the try block
   /// makes the catch call Deinitialize before rethrowing, so the factory gets the content back
   /// before the exception leaves the constructor.
   /// </summary>
   public           ZkeyTenderSummary(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider) : base() {
      Initialize(serviceProvider);
      try {
      }
      catch {
         Deinitialize(serviceProvider);
         // A bare "throw;" keeps the original exception and its stack trace.
         throw;
      }
   }
   /// <summary>
   /// Delphi-style object helpers: each one forwards to Elrevia.Delphi.TObjectHelper, passing this
   /// instance or the given MetaClass, and returns the result unchanged.
   /// </summary>
   public           void Free() {
     Elrevia.Delphi.TObjectHelper.Free((object)this);
   }
   public           TClass ClassType() {
     return Elrevia.Delphi.TObjectHelper.ClassType(this);
   }
   /// <summary>
   /// Class-level helpers take the MetaClass explicitly as Self and carry the TMethod(4) attribute.
   /// </summary>
   [Elrevia.Delphi.TMethod(4)]
   public          static  string ClassName(MetaClass Self) {
     return Elrevia.Delphi.TObjectHelper.ClassName(Self);
   }
   [Elrevia.Delphi.TMethod(4)]
   public          static  bool ClassNameIs(MetaClass Self,[System.Runtime.InteropServices.In]  string Name) {
     return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self,Name);
   }
   [Elrevia.Delphi.TMethod(4)]
   public          static  TClass ClassParent(MetaClass Self) {
     return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
   }
   [Elrevia.Delphi.TMethod(4)]
   public          static  System.Type ClassInfo(MetaClass Self) {
     return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
   }
   [Elrevia.Delphi.TMethod(4)]
   public          static  bool InheritsFrom(MetaClass Self, TClass AClass) {
     return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
   }
   [Elrevia.Delphi.TMethod(4)]
   public          static  System.Reflection.MemberInfo MethodAddress(MetaClass Self,[System.Runtime.InteropServices.In]  string AName) {
     return Elrevia.Delphi.TObjectHelper.MethodAddress(Self,AName);
   }
   [Elrevia.Delphi.TMethod(4)]
   public          static  string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
     return Elrevia.Delphi.TObjectHelper.MethodName(Self,ACode);
   }
   public           object FieldAddress([System.Runtime.InteropServices.In]  string AName) {
     return Elrevia.Delphi.TObjectHelper.FieldAddress(this,AName);
   }
   public           void Dispatch( ref   object Message) {
     Elrevia.Delphi.TObjectHelper.Dispatch(this,ref Message);
   }
// <Extern-Meta Name="ZkeyTenderSummary">
static ZkeyTenderSummary() {
	// Forces the class constructor of Units.FinanceClassesUnit to run before this type is first
	// used. RunClassConstructor does nothing if that constructor has already run.
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.FinanceClassesUnit).TypeHandle);
}
// </Extern-Meta>
public ZkeyTenderSummary() { }

    ///<summary> GEN-synch-alias-end </summary>

public partial class Eco_LoopbackIndices
{
   /// <summary>
   /// Slot numbers used by the accessors above. They must stay equal to the indices passed to
   /// get_MemberByIndex and set_MemberByIndex and to the Index values in the UmlElement attributes.
   /// Seven members occupy slots 0 through 6, hence Eco_MemberCount = 7.
   /// </summary>
   public const byte Eco_FirstMember = 0;
   public const byte Eco_MemberCount = 7;
   public const byte Register = 0;
   public const byte Quantity = 1;
   public const byte Amount = 2;
   public const byte AmountEntered = 3;
   public const byte ZkeyTender = 4;
   public const byte ZkeyPayments = 5;
   public const byte Zkey = 6;
   /// <summary>
   /// Same TObjectHelper forwarding set as on ZkeyTenderSummary, applied to this constants class.
   /// </summary>
   public           void Free() {
     Elrevia.Delphi.TObjectHelper.Free((object)this);
   }
   public           TClass ClassType() {
     return Elrevia.Delphi.TObjectHelper.ClassType(this);
   }
   [Elrevia.Delphi.TMethod(4)]
   public          static  string ClassName(MetaClass Self) {
     return Elrevia.Delphi.TObjectHelper.ClassName(Self);
   }
   [Elrevia.Delphi.TMethod(4)]
   public          static  bool ClassNameIs(MetaClass Self,[System.Runtime.InteropServices.In]  string Name) {
     return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self,Name);
   }
   [Elrevia.Delphi.TMethod(4)]
   public          static  TClass ClassParent(MetaClass Self) {
     return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
   }
   [Elrevia.Delphi.TMethod(4)]
   public          static  System.Type ClassInfo(MetaClass Self) {
     return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
   }
   [Elrevia.Delphi.TMethod(4)]
   public          static  bool InheritsFrom(MetaClass Self, TClass AClass) {
     return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
   }
   [Elrevia.Delphi.TMethod(4)]
   public          static  System.Reflection.MemberInfo MethodAddress(MetaClass Self,[System.Runtime.InteropServices.In]  string AName) {
     return Elrevia.Delphi.TObjectHelper.MethodAddress(Self,AName);
   }
   [Elrevia.Delphi.TMethod(4)]
   public          static  string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
     return Elrevia.Delphi.TObjectHelper.MethodName(Self,ACode);
   }
   public           object FieldAddress([System.Runtime.InteropServices.In]  string AName) {
     return Elrevia.Delphi.TObjectHelper.FieldAddress(this,AName);
   }
   public           void Dispatch( ref   object Message) {
     Elrevia.Delphi.TObjectHelper.Dispatch(this,ref Message);
   }
// <Extern-Meta Name="Eco_LoopbackIndices">
static Eco_LoopbackIndices() {
	// Same unit-initialization trigger as in ZkeyTenderSummary's static constructor.
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.FinanceClassesUnit).TypeHandle);
}
// </Extern-Meta>
public Eco_LoopbackIndices() { }

}

/// <summary>
/// Typed view over an untyped IList of summaries: every operation forwards to the base class's
/// Adaptee, adding only casts on the way out.
/// </summary>
public class ZkeyTenderSummaryListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IZkeyTenderSummaryList, System.Collections.IEnumerable, System.Collections.ICollection
        {
             public   ZkeyTenderSummaryListAdapter(System.Collections.IList source) : base(source)  { }
             public   ZkeyTenderSummary this[int index] {
                        // "as" means an element that is not a ZkeyTenderSummary reads as null
                        // instead of throwing.
                        get { FinanceClassesUnit.ZkeyTenderSummary result = this.Adaptee[index] as FinanceClassesUnit.ZkeyTenderSummary;
                              return result;
                            }
                        set { this.Adaptee[index] = value; }
             }
             public   int Add(FinanceClassesUnit.ZkeyTenderSummary  value) {
                  // Returns the position reported by the wrapped list's IList.Add. By the IList
                  // contract, that is the new element's index, or -1 if nothing was inserted.
                  int result = this.Adaptee.Add(value);
                  return result;
             }
             public   bool Contains(FinanceClassesUnit.ZkeyTenderSummary  value) {
                  bool result = this.Adaptee.Contains(value);
                  return result;
             }
             /// <summary>
             /// Returns -1 when the value is absent, following IList.IndexOf.
             /// </summary>
             public   int  IndexOf(FinanceClassesUnit.ZkeyTenderSummary  value) {
                  int result = this.Adaptee.IndexOf(value);
                  return result;
             }
             public   void Insert(int index, FinanceClassesUnit.ZkeyTenderSummary  value) {
                        this.Adaptee.Insert(index, value);
            }
            /// <summary>
            /// Following IList.Remove, removing a value that is not in the list leaves the list
            /// unchanged.
            /// </summary>
            public   void Remove(FinanceClassesUnit.ZkeyTenderSummary  value) {
                        this.Adaptee.Remove(value);
            }
        
// <Extern-Meta Name="ZkeyTenderSummaryListAdapter">
static ZkeyTenderSummaryListAdapter() {
	// Triggers unit initialization like the other static constructors in this file.
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.FinanceClassesUnit).TypeHandle);
}
// </Extern-Meta>
            public new void CopyTo(System.Array array, int index) { base.CopyTo(array, index); }
            /// <summary>
            /// Each "new" member hides the inherited member of the same name and simply calls the
            /// base version.
            /// </summary>
            public new int Count { get { return base.Count; } }
            public new object SyncRoot { get { return base.SyncRoot; } }
            public new bool IsSynchronized { get { return base.IsSynchronized; } }
            public new System.Collections.IEnumerator GetEnumerator() { return base.GetEnumerator(); }
            public new void Clear() { base.Clear(); }
            public new void RemoveAt(int index) { base.RemoveAt(index); }
        }
}
    }
