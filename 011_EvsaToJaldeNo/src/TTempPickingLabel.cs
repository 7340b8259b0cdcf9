/*
 * Builds the printable text of a picking label for one hired item from two references, a stock
 * item and a group member, which EcoClone copies from a HiredItem. Each read-only text or date
 * property calls its Get method, which reads through those references on every call, so no value
 * is cached. Getters based on the member return null, or the default date, when no member is set.
 * Getters based on the stock item return an empty string when it is missing. The helpers at the
 * top pass the instance, or the metaclass cast to TClass, to TObjectHelper.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Elrevia.Delphi;
namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.PickingListLabels")]
	public partial class TTempPickingLabel
	{
		public void Free() => Elrevia.Delphi.TObjectHelper.Free(this);
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.TClass))]
		public Elrevia.Delphi.TClass ClassType() => Elrevia.Delphi.TObjectHelper.ClassType(this);
		[Elrevia.Delphi.TMethodAttribute((uint)4)]
		public static string ClassName(TTempPickingLabel.MetaTTempPickingLabel Self) => Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.TClass)Self);
		[Elrevia.Delphi.TMethodAttribute((uint)4)]
		public static bool ClassNameIs(TTempPickingLabel.MetaTTempPickingLabel Self, [System.Runtime.InteropServices.InAttribute()]string Name) => Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.TClass)Self, Name);
		[Elrevia.Delphi.TMethodAttribute((uint)4)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.TClass))]
		public static Elrevia.Delphi.TClass ClassParent(TTempPickingLabel.MetaTTempPickingLabel Self) => Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.TClass)Self);
		[Elrevia.Delphi.TMethodAttribute((uint)4)]
		public static System.Type ClassInfo(TTempPickingLabel.MetaTTempPickingLabel Self) => Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.TClass)Self);
		[Elrevia.Delphi.TMethodAttribute((uint)4)]
		public static bool InheritsFrom(TTempPickingLabel.MetaTTempPickingLabel Self, Elrevia.Delphi.TClass AClass) => Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.TClass)Self, AClass);
		[Elrevia.Delphi.TMethodAttribute((uint)4)]
		public static System.Reflection.MemberInfo MethodAddress(TTempPickingLabel.MetaTTempPickingLabel Self, [System.Runtime.InteropServices.InAttribute()]string AName) => Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.TClass)Self, AName);
		[Elrevia.Delphi.TMethodAttribute((uint)4)]
		public static string MethodName(TTempPickingLabel.MetaTTempPickingLabel Self, System.Reflection.MemberInfo ACode) => Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.TClass)Self, ACode);
		public object FieldAddress([System.Runtime.InteropServices.InAttribute()]string AName) => Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		public void Dispatch(ref object Message) => Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		[System.ComponentModel.BrowsableAttribute(true)]
		public CoreClassesUnit.StockItem HiredStockItem => FHiredStockItem;
		[System.ComponentModel.BrowsableAttribute(true)]
		public CoreClassesUnit.GroupMember ItemMember{
			get{
				return FItemMember;
			}
			set{
				FItemMember = value;
			}
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public string FullName => GetFullName();
		[System.ComponentModel.BrowsableAttribute(true)]
		public string GroupNumber => GetGroupNumber();
		[System.ComponentModel.BrowsableAttribute(true)]
		public string GroupName => GetGroupName();
		[System.ComponentModel.BrowsableAttribute(true)]
		public string ItemSize => GetItemSize();
		[System.ComponentModel.BrowsableAttribute(true)]
		public System.DateTime PickupDate => GetPickupDate();
		[System.ComponentModel.BrowsableAttribute(true)]
		public string Settings => GetSettings();
		[System.ComponentModel.BrowsableAttribute(true)]
		public string StockDetails => GetStockDetails();
		[System.ComponentModel.BrowsableAttribute(true)]
		public string SuitLengths => GetSuitLengths();
		/// <summary>
		/// Forces the class constructor of the PickingListLabels unit to run before this class is
		/// first used.
		/// </summary>
		static TTempPickingLabel() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.PickingListLabels).TypeHandle);
		internal CoreClassesUnit.StockItem FHiredStockItem;
		internal CoreClassesUnit.GroupMember FItemMember;
		/// <summary>
		/// Copies the two references, not the objects behind them; aHiredItem must not be null.
		/// </summary>
		internal void EcoClone(CoreClassesUnit.HiredItem aHiredItem)
		{
			FHiredStockItem = aHiredItem.HiredStockItem;
			FItemMember = aHiredItem.ItemMember;
		}
		public string GetFullName()
		{
			var result = default(string);
			if(null != ItemMember)
			{
				// Only ItemMember is checked, so MemberCustomer must be set and must be a Person
				// for this cast and read to succeed.
				result = ((CoreClassesUnit.Person)(ItemMember.MemberCustomer)).FullName;
			}
			return result;
		}
		public string GetGroupNumber()
		{
			var result = default(string);
			if(null != ItemMember)
			{
				// MemberHire must be set whenever ItemMember is, here and in GetGroupName and
				// GetPickupDate.
				result = ItemMember.MemberHire.GroupNumber;
			}
			return result;
		}
		public string GetGroupName()
		{
			var result = default(string);
			if(null != ItemMember)
			{
				result = ItemMember.MemberHire.GroupName;
			}
			return result;
		}
		public string GetItemSize()
		{
			var result = default(string);
			if(null != HiredStockItem)
			{
				result = HiredStockItem.ItemSize;
			}
			else
			{
				result = "";
			}
			return result;
		}
		public DateTime GetPickupDate()
		{
			// With no member this stays DateTime.MinValue.
			var result = default(DateTime);
			if(null != ItemMember)
			{
				result = ItemMember.MemberHire.PickupDate;
			}
			return result;
		}
		public string GetSettings()
		{
			var result = default(string);
			// A missing member gives an empty string, but a member that matches neither branch
			// below leaves the result null.
			if(null == ItemMember)
			{
				result = "";
			}
			else
			{
				// Binding text depends on both the member and the stock category. A skier's DIN
				// line appears only when the category requires DIN, so a skier hiring poles gets
				// no settings. With no stock item attached, neither line appears.
				if(null != ItemMember.MemberSkier && null != HiredStockItem && HiredStockItem.ParentStock.StockCategory.RequiresDIN)
				{
					// The as-cast result is used unchecked, so MemberSkier must really be a Skier.
					// A DIN of 6 and boot size 27.5 give "DIN: 6, Boot:27.5", with no space after
					// "Boot:".
					SnowClassesUnit.Skier ASkier = ItemMember.MemberSkier as SnowClassesUnit.Skier;
					result = string.Concat("DIN: ",System.Convert.ToString(ASkier.DIN),", Boot:",System.Convert.ToString(((SnowClassesUnit.SnowCustomer)(ASkier)).BootSize));
				}
				else if(null != ItemMember.MemberBoarder && null != HiredStockItem && HiredStockItem.ParentStock.StockCategory.IsSnowBoard)
				{
					SnowClassesUnit.Boarder ABoarder = ItemMember.MemberBoarder as SnowClassesUnit.Boarder;
					// Stance "Regular", angle "15" and boot size 9 give "Stance: Regular, Binding
					// Angle: 15, Boot: 9".
					result = string.Concat("Stance: ",ABoarder.Stance,", Binding Angle: ",ABoarder.BindingAngle,", Boot: ",System.Convert.ToString(((SnowClassesUnit.SnowCustomer)(ABoarder)).BootSize));
				}
			}
			return result;
		}
		public string GetStockDetails()
		{
			var result = default(string);
			if(null != HiredStockItem)
			{
				// ParentStock must be set. Code "SK12" with description "Carving ski" gives "SK12:
				// Carving ski".
				result = string.Concat(HiredStockItem.ParentStock.StockCode,": ",HiredStockItem.ParentStock.StockDescription);
			}
			else
			{
				result = "";
			}
			return result;
		}
		public string GetSuitLengths()
		{
			var result = default(string);
			if(null == ItemMember)
			{
				result = "";
			}
			else
			{
				// A member without suit details leaves the result null rather than empty.
				if(null != ItemMember.SuitDetail)
				{
					SnowClassesUnit.SuitDetails ASuitDetails = ItemMember.SuitDetail as SnowClassesUnit.SuitDetails;
					// Sleeve 80 and leg 102 give "Sleeve Length: 80, Outside Leg:102", with no
					// space after "Leg:".
					result = string.Concat("Sleeve Length: ",System.Convert.ToString(ASuitDetails.SleeveLength),", Outside Leg:",System.Convert.ToString(ASuitDetails.OutsideLeg));
				}
			}
			return result;
		}
	}
}
