/*
 * Holds an ordered list of expression nodes in an ArrayList and exposes it through an index-based
 * API. Items go in through Add, Insert or the indexer and come out by position.
 * ClearReferencedValues passes the call on to each node in index order, so a parent node can clear
 * all its child nodes with one call.
 */
using Elrevia.Delphi;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.UmlRt;
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Elrevia.Eco.Internal
{
	[TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
	public partial class TBoldOclNodeList
	{
		/// <summary>
		/// Created in the constructor and never replaced, so it is never null.
		/// </summary>
		private ArrayList FList;
		private TBoldOclNode GetItem(int index)
		{
			// The cast uses as, so an entry that is not a TBoldOclNode reads as null, and an index
			// outside 0..Count()-1 throws.
			TBoldOclNode result = this.FList[index] as TBoldOclNode;
			return result;
		}
		private void PutItem(int index, TBoldOclNode Value)
		{
			this.FList[index] = Value;
		}
		[IndexerName("Items")]
		[Browsable(false)]
		public TBoldOclNode this[int index]
		{
			get
			{
				TBoldOclNode result = this.GetItem(index);
				return result;
			}
			set
			{
				this.PutItem(index, value);
			}
		}
		public TBoldOclNodeList()
		{
			this.FList = new ArrayList();
		}
		/// <summary>
		/// Returns the index of the new item, which is the previous count.
		/// </summary>
		public int Add(TBoldOclNode Item)
		{
			int result = this.FList.Add(Item);
			return result;
		}
		public void Clear()
		{
			this.FList.Clear();
		}
		public void Delete(int index)
		{
			this.FList.RemoveAt(index);
		}
		public void Insert(int index, TBoldOclNode Item)
		{
			this.FList.Insert(index, Item);
		}
		public void Remove(TBoldOclNode Item)
		{
			this.FList.Remove(Item);
		}
		/// <summary>
		/// A method, not a property, so callers write Count().
		/// </summary>
		public int Count()
		{
			int result = this.FList.Count;
			return result;
		}
		/// <summary>
		/// Clears each node from index 0 up to Count()-1. With three items num goes from 2 to 3 and
		/// j runs 0, 1, 2; an empty list gives num -1, so the loop is skipped. A null entry throws.
		/// </summary>
		public void ClearReferencedValues()
		{
			int i = 0;
			int num = this.Count() - 1;
			int j = i;
			if (num >= j)
			{
				num++;
				do
				{
					this[j].ClearReferencedValues();
					j++;
				}
				while (j != num);
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethod(4u)]
		public static string ClassName(TBoldOclNodeList.TBoldOclNodeListClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]
		public static bool ClassNameIs(TBoldOclNodeList.TBoldOclNodeListClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(TBoldOclNodeList.TBoldOclNodeListClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static Type ClassInfo(TBoldOclNodeList.TBoldOclNodeListClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static bool InheritsFrom(TBoldOclNodeList.TBoldOclNodeListClass Self, DelphiClassRef AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static MemberInfo MethodAddress(TBoldOclNodeList.TBoldOclNodeListClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static string MethodName(TBoldOclNodeList.TBoldOclNodeListClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TBoldOclNodeList()
		{
			// Makes sure the static constructor of Units.BoldOclClasses has run before this list
			// type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
		}
	}

	partial class TBoldOclNodeList
	{
		/// <summary>The class reference of TBoldOclNodeList.</summary>
		public class TBoldOclNodeListClass : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// Binds the class reference to TBoldOclNodeList, for use as Self in the static class
			/// methods.
			/// </summary>
			public TBoldOclNodeListClass() : base(typeof(TBoldOclNodeList)) { }
		}
	}
}
