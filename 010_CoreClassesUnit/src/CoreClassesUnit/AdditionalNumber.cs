/*
 * Gives one extra customer number a typed wrapper over a content object that stores member values
 * in numbered slots: the number text sits in slot 0 and the owning Customer in slot 1. Every
 * property reads and writes through eco_Content, so the object works only once that field is set.
 * One constructor receives ready-made content. The other asks the service provider for a content
 * factory, has it create content bound to this object, and then calls LoopbackValid. Deinitialize
 * hands the content back to the factory and clears the field. The nested adapter presents an
 * untyped IList as a list of AdditionalNumber.
 */
using System;
using System.Collections;
using Elrevia.Eco;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlCodeAttributes;
using CoreClassesUnit.Units;
using static CoreClassesUnit.CoreClasses;

namespace CoreClassesUnit
{
	/// <summary>
	/// Used to store additional numbers for Customer.
	/// </summary>
	[UmlElement(Id = "6988b22a-3285-441d-bbba-89909b4f2057")]
	[UmlMetaAttribute("stereotype", "Description")]
	public class AdditionalNumber : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider
	{
		/// <summary>
		/// Holds every member value. The parameterless constructor leaves it null, so property
		/// access before Initialize throws NullReferenceException.
		/// </summary>
		protected Elrevia.Eco.ObjectImplementation.IContent eco_Content;

		public AdditionalNumber(Elrevia.Eco.ObjectImplementation.IContent content)
		{
			this.eco_Content = content;
			content.AssertLoopbackUnassigned();
		}

		/// <summary>
		/// Eco_FirstMember 0 and Eco_MemberCount 2 mean this class owns slots 0 and 1, the same
		/// numbers its property accessors use.
		/// </summary>
		public class Eco_LoopbackIndices
		{
			public const byte Eco_FirstMember = 0;
			public const byte Eco_MemberCount = 2;
			public const byte AdditionalCustomerNumber = 0;
			public const byte ParentCustomer = 1;
		}

		#region DynamicEcoDriver implementation
		public Elrevia.Eco.ObjectRepresentation.IObjectInstance AsIObject()
		{
			Elrevia.Eco.ObjectRepresentation.IObjectInstance result = this.eco_Content.AsIObject();
			return result;
		}
		#endregion

		[UmlElement(Index = 0, Id = "83e874b2-3faf-4a14-8d92-51897344965e")]
		[System.ComponentModel.Browsable(false)]
		public System.String AdditionalCustomerNumber
		{
			get
			{
				// Returns null when the slot holds null or a value that is not a string.
				System.String res = this.eco_Content.get_MemberByIndex(0) as System.String;
				return res;
			}
			set
			{
				this.eco_Content.set_MemberByIndex(0, value);
			}
		}

		#region ParentCustomer Association
		[UmlMetaAttribute("association", typeof(CoreClasses.AdditionallNumbers), Index = 1)]
		[UmlMetaAttribute("multiplicity", '1')]
		[UmlElement("AssociationEnd", Index = 1, Id = "549117a8-4f85-4ec9-ad35-d755b02fd1a8")]
		[System.ComponentModel.Browsable(false)]
		public Customer ParentCustomer
		{
			get
			{
				// The 'as' cast returns null when the slot holds no Customer.
				Customer res = this.eco_Content.get_MemberByIndex(1) as Customer;
				return res;
			}
			set
			{
				this.eco_Content.set_MemberByIndex(1, value);
			}
		}

		#endregion

		/// <summary>
		/// These overrides throw for every index. Member values are reached through eco_Content by
		/// the properties instead.
		/// </summary>
		public virtual object get_MemberByIndex(int index)
		{
			throw new System.IndexOutOfRangeException();
		}
		public virtual void set_MemberByIndex(int index, object value)
		{
			throw new System.IndexOutOfRangeException();
		}

		#region IObjectProvider Members

		/// <summary>
		/// Returns the same content object as the public AsIObject above, typed as IObject for this
		/// interface.
		/// </summary>
		Elrevia.Eco.ObjectRepresentation.IObject Elrevia.Eco.ObjectRepresentation.IObjectProvider.AsIObject()
		{
			Elrevia.Eco.ObjectRepresentation.IObject result = this.eco_Content.AsIObject();
			return result;
		}
		#endregion

		/// <summary>
		/// Runs only when no content exists yet, so a second call keeps the current content instead
		/// of replacing it.
		/// </summary>
		protected void Initialize(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
		{
			if (this.eco_Content == null)
			{
				Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory objFactory= serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
				this.eco_Content= objFactory.CreateContent(this);
				this.eco_Content.LoopbackValid();
			}
		}

		/// <summary>
		/// Undoes Initialize by passing the content to CreateContentFailed. Clearing the field
		/// makes a repeat call do nothing.
		/// </summary>
		protected void Deinitialize(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
		{
			if (this.eco_Content != null)
			{
				Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory objFactory= serviceProvider.GetEcoService(typeof(Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory)) as Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory;
				objFactory.CreateContentFailed(this.eco_Content, this);
				this.eco_Content = null;
			}
		}

		/// <summary>
		/// Content is created by Initialize before the try block. The catch releases it again
		/// through Deinitialize and rethrows the exception.
		/// </summary>
		public AdditionalNumber(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider serviceProvider)
		{
			this.Initialize(serviceProvider);
			try
			{
			}
			catch (System.Exception)
			{
				this.Deinitialize(serviceProvider);
				throw;
			}
		}

		public AdditionalNumber()
		{
		}
		/// <summary>
		/// Each member forwards to the wrapped Adaptee list, so changes made through the adapter
		/// change the source list itself.
		/// </summary>
		public class AdditionalNumberListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IAdditionalNumberList, System.Collections.IEnumerable, System.Collections.ICollection
		{
			public AdditionalNumberListAdapter(System.Collections.IList source) : base(source) { }

			public new CoreClassesUnit.AdditionalNumber this[int index]
			{
				get
				{
					// An element that is not an AdditionalNumber reads as null.
					CoreClassesUnit.AdditionalNumber res = base.Adaptee[index] as CoreClassesUnit.AdditionalNumber;
					return res;
				}
				set
				{
					base.Adaptee[index] = value;
				}
			}

			public int Add(CoreClassesUnit.AdditionalNumber value)
			{
				// Returns the position that the underlying IList.Add reports for the new element.
				int res = base.Adaptee.Add(value);
				return res;
			}

			public bool Contains(CoreClassesUnit.AdditionalNumber value)
			{
				bool res = base.Adaptee.Contains(value);
				return res;
			}

			public int IndexOf(CoreClassesUnit.AdditionalNumber value)
			{
				int res = base.Adaptee.IndexOf(value);
				return res;
			}

			public void Insert(int index, CoreClassesUnit.AdditionalNumber value)
			{
				base.Adaptee.Insert(index, value);
			}

			public void Remove(CoreClassesUnit.AdditionalNumber value)
			{
				base.Adaptee.Remove(value);
			}
		}
	}
}
