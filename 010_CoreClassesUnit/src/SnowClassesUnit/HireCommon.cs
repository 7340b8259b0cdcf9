/*
 * Defines a modelled suit-measurement class whose values are not kept in its own fields but in a
 * content object, read and written by member index, plus a typed list wrapper and a package class
 * that lists the unit's modelled types. Every property getter and setter forwards to eco_Content
 * using the indices that the nested index constants also record. Content arrives in one of two
 * ways: it is passed in directly, or it is created from a service provider's content factory,
 * which must happen before any property or AsIObject call.
 */
using Elrevia.Delphi;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlCodeAttributes;
using SnowClassesUnit;
using System;
using System.ComponentModel;

namespace SnowClassesUnit
{
   [TUnitName("SnowClassesUnit")]
   [UmlElement(Id="f6ad7ef1-bedd-4d0f-9677-37d2bb7c9e98")]
   public class SuitDetails : ILoopBack, IObjectProvider
   {
      /// <summary>
      /// Index constants for the three modelled members, matching the numbers the properties pass
      /// to eco_Content.
      /// </summary>
      public class Eco_LoopbackIndices 
      {
         public const byte Eco_FirstMember = 0;
         /// <summary>
         /// Three members at indices 0 to 2, so valid indices run from Eco_FirstMember to
         /// Eco_MemberCount minus one.
         /// </summary>
         public const byte Eco_MemberCount = 3;
         public const byte OutsideLeg = 0;
         public const byte SleeveLength = 1;
         public const byte MemberSuitDetails = 2;
      }
      
      /// <summary>
      /// Typed view over an untyped IList: each member forwards to the wrapped list, adding
      /// SuitDetails typing on the way in and out.
      /// </summary>
      public class SuitDetailsListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, ISuitDetailsList, System.Collections.IEnumerable, System.Collections.ICollection
      {
         public SuitDetailsListAdapter (System.Collections.IList source) : 
                 base(source)
         {
         }
         public SuitDetails this [int index]
         {
            get
            {
               // The as cast yields null, not an exception, when the stored element is not a
               // SuitDetails.
               var Result = this.Adaptee[index] as SuitDetails;
               return Result;
            }
            set
            {
               this.Adaptee[index] = value;
            }
         }
         
         public int Add (SuitDetails value)
         {
            // Returns the position IList.Add reports for the new element.
            var Result = this.Adaptee.Add(value);
            return Result;
         }
         
         public bool Contains (SuitDetails value)
         {
            var Result = this.Adaptee.Contains(value);
            return Result;
         }
         
         public int IndexOf (SuitDetails value)
         {
            var Result = this.Adaptee.IndexOf(value);
            return Result;
         }
         
         public void Insert (int index, SuitDetails value)
         {
            this.Adaptee.Insert(index, value);
            return ;
         }
         
         public void Remove (SuitDetails value)
         {
            this.Adaptee.Remove(value);
            return ;
         }
         
         public void CopyTo (System.Array array, int index)
         {
            base.CopyTo(array, index);
            return ;
         }
         
         /// <summary>
         /// The new modifier hides the base member, so calls through this adapter type reach these
         /// wrappers, which pass straight to the base.
         /// </summary>
         public new int Count
         {
            get
            {
               var Result = base.Count;
               return Result;
            }
         }
         
         public new object SyncRoot
         {
            get
            {
               var Result = base.SyncRoot;
               return Result;
            }
         }
         
         public new bool IsSynchronized
         {
            get
            {
               var Result = base.IsSynchronized;
               return Result;
            }
         }
         
         public new System.Collections.IEnumerator GetEnumerator()
         {
            var Result = base.GetEnumerator();
            return Result;
         }
         
         public new void Clear()
         {
            base.Clear();
            return ;
         }
         
         public new void RemoveAt (int index)
         {
            base.RemoveAt(index);
            return ;
         }
      }
      
      /// <summary>
      /// Holds every property value of this object; it is null until a constructor or Initialize
      /// assigns it.
      /// </summary>
      protected Elrevia.Eco.ObjectImplementation.IContent eco_Content;
      
      /// <summary>
      /// Both AsIObject forms return what the content provides, the explicit one typed as IObject
      /// for IObjectProvider callers.
      /// </summary>
      Elrevia.Eco.ObjectRepresentation.IObject Elrevia.Eco.ObjectRepresentation.IObjectProvider.AsIObject()
      {
         Elrevia.Eco.ObjectRepresentation.IObject result = eco_Content.AsIObject();
         return result;
      }
      
      public Elrevia.Eco.ObjectRepresentation.IObjectInstance AsIObject()
      {
         Elrevia.Eco.ObjectRepresentation.IObjectInstance result = eco_Content.AsIObject();
         return result;
      }
      
      [UmlElement(Index=1, Id="9011c7ac-921b-41d5-8515-ec199a10e8cb")]
      [Browsable(false)]
      public double SleeveLength
      {
         get
         {
            // Unboxes the stored object, so member 0 and member 1 must hold boxed doubles or the
            // cast throws.
            double result = ((double)(eco_Content.get_MemberByIndex(1)));
            return result;
         }
         set
         {
            eco_Content.set_MemberByIndex(1, value);
            return ;
         }
      }
      
      [UmlElement(Index=0, Id="1e4c7468-f018-4f53-ad76-969a94ab8c61")]
      [Browsable(false)]
      public double OutsideLeg
      {
         get
         {
            double result = ((double)(eco_Content.get_MemberByIndex(0)));
            return result;
         }
         set
         {
            eco_Content.set_MemberByIndex(0, value);
            return ;
         }
      }
      
      /// <summary>
      /// Association end with multiplicity 1; it is exposed as object and stored at index 2 without
      /// any type check.
      /// </summary>
      [UmlMetaAttribute("multiplicity", (object)'1')]
      [UmlElement("AssociationEnd", Index=2, Id="9e932fd2-b2ac-49aa-9551-f42672d109c0")]
      [UmlMetaAttribute("association", 
          "CoreClasses.GroupMemberMemberSuitDetailsSuitDetailsSuitDetail", Index=0)]
      [Browsable(false)]
      public object MemberSuitDetails
      {
         get
         {
            object result = eco_Content.get_MemberByIndex(2);
            return result;
         }
         set
         {
            eco_Content.set_MemberByIndex(2, value);
            return ;
         }
      }
      
      /// <summary>
      /// Every index reaches the throw, because this class has no storage of its own and its values
      /// live in eco_Content instead.
      /// </summary>
      public virtual void set_MemberByIndex (int index, object value)
      {
         throw new System.IndexOutOfRangeException();
      }
      
      public virtual object get_MemberByIndex (int index)
      {
         throw new System.IndexOutOfRangeException();
      }
      
      /// <summary>
      /// Copies only the two measurements; the MemberSuitDetails link at index 2 is left as it was.
      /// </summary>
      [UmlElement(Id="e6c92acc-5bbc-4052-ae23-d745a877d755")]
      public void Clone (SuitDetails OldSuitDetails)
      {
         this.SleeveLength = OldSuitDetails.SleeveLength;
         this.OutsideLeg = OldSuitDetails.OutsideLeg;
      }
      
      /// <summary>
      /// Used to undo Initialize: it reports the content to the factory as a failed creation and
      /// then clears the field, so a later Initialize can run again.
      /// </summary>
      protected void Deinitialize (
             Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
      {
         Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory contentFactory;
         if (eco_Content != null)
         {
            contentFactory = serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
            contentFactory.CreateContentFailed(eco_Content, this);
            eco_Content = (Elrevia.Eco.ObjectImplementation.IContent)(null);
         }
      }
      
      /// <summary>
      /// Creates content only when none exists, so calling it twice keeps the first content;
      /// LoopbackValid is called right after creation.
      /// </summary>
      protected void Initialize (
             Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
      {
         Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory contentFactory;
         if (eco_Content == null)
         {
            contentFactory = serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
            eco_Content = contentFactory.CreateContent(this);
            eco_Content.LoopbackValid();
         }
      }
      
      /// <summary>
      /// Takes content that was already created and asserts that it is not yet linked to another
      /// object.
      /// </summary>
      public SuitDetails (Elrevia.Eco.ObjectImplementation.IContent content)
      {
         eco_Content = content;
         content.AssertLoopbackUnassigned();
      }
      
      /// <summary>
      /// On an exception inside the try block, the content is handed back through Deinitialize
      /// before the exception is rethrown; the block is empty, so only Initialize itself can fail
      /// here, and that happens outside the catch.
      /// </summary>
      public SuitDetails (
             Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
      {
         this.Initialize(serviceProvider);
         try
         {
         }
         catch (Exception)
         {
            this.Deinitialize(serviceProvider);
            throw ;
         }
      }
      
      /// <summary>
      /// Assigns no content, so eco_Content stays null.
      /// </summary>
      public SuitDetails ()
      {
      }
   }
   
   /// <summary>
   /// Package marker whose attributes name the five model classes it owns.
   /// </summary>
   [UmlMetaAttribute("ownedElement", typeof(SnowCustomer))]
   [UmlMetaAttribute("ownedElement", typeof(DINChartRow))]
   [UmlMetaAttribute("ownedElement", typeof(Boarder))]
   [UmlMetaAttribute("ownedElement", typeof(Skier))]
   [UmlMetaAttribute("ownedElement", typeof(SuitDetails))]
   [TUnitName("SnowClassesUnit")]
   [UmlElement("Package", Id="882e0d1e-2a5a-4e6b-866d-4fd4dc980d66")]
   [EcoCodeGenVersion("2.0")]
   public class SnowClasses
   {
      /// <summary>
      /// Empty class that exists only to carry the association's UML identity.
      /// </summary>
      [UmlElement("Association", Id="d7bd3930-53b1-4a86-8341-e4b886324489")]
      public class SkierCalculations
      {
      }
   }
}
