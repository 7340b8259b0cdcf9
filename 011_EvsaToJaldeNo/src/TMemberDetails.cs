/*
 * Collects extra per-member details (skier DIN settings, snowboard settings or suit measurements)
 * by opening the matching modal form, owned by OwnerForm, over the shared object space. The two
 * public GetExtraMemberDetails overloads choose the form: the hired-item overload goes by the
 * stock category or whether the item is a boot, and the member overload goes by the formal-wear
 * setting or a Skier/Boarder option box. Each Get*Info helper opens its form only when the member
 * has no record of that kind yet, and returns true only when the form closes with OK. SoleLength
 * is shared state: the item overload sets it from a hired boot before GetSkierInfo passes it to
 * the new skier form.
 */
#pragma warning disable 1591, 0219, 0162

using System;
using Elrevia.Delphi;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{

	[TUnitName ("EvsaTo.JaldeNo.MemberDetails")]
	public class TMemberDetails
	{
		/// <summary>
		/// Object space handed to each detail form; the skier path also saves through it.
		/// </summary>
		internal IHireEcoSpace EcoSpace;
		internal System.Windows.Forms.Form OwnerForm;
		/// <summary>
		/// Boot sole length given to a new skier form. It is set only when a boot is hired for a
		/// member with no skier record; otherwise it holds 0 or the last value set.
		/// </summary>
		internal int SoleLength;
		/// <summary>
		/// Returns false in lite mode, when the member already has a skier record, or when the form
		/// is cancelled.
		/// </summary>
		internal Boolean GetSkierInfo (CoreClassesUnit.GroupMember aMember)
		{
			Boolean result = false;
			if (frmMain.SystemDefaults.LiteVersion)
				uUtilities.GraniteInfoBox ("DIN Settings Are Not Available in the Lite Version");
			else if (aMember.MemberSkier == null)
			{
				TfrmNewSkier skierForm = new TfrmNewSkier (EcoSpace, aMember);
				skierForm.SoleLength = SoleLength;
				if (skierForm.ShowDialog (OwnerForm) == System.Windows.Forms.DialogResult.OK)
				{
					// When child pricing comes from DIN data, a skier younger than the maximum
					// child age is moved to child price and saved at once; e.g. maximum 12 and age
					// 10 sets UseAdultPrice false, while age 12 leaves it unchanged.
					if (frmMain.SystemDefaults.ChildPriceFromDIN && skierForm.SkierAge < frmMain.SystemDefaults.MaximumAgeForChild)
					{
						aMember.UseAdultPrice = false;
						EcoSpace.UpdateDatabase ();
					}
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Mirrors GetSkierInfo for the boarder record, with no price change and no save here.
		/// </summary>
		internal Boolean GetSnowBoardInfo (CoreClassesUnit.GroupMember aMember)
		{
			Boolean result = false;
			if (frmMain.SystemDefaults.LiteVersion)
				uUtilities.GraniteInfoBox ("Snowboard Settings Are Not Available in the Lite Version");
			else if (aMember.MemberBoarder == null)
			{
				TfrmNewBoarder boarderForm = new TfrmNewBoarder (EcoSpace, aMember);
				if (boarderForm.ShowDialog (OwnerForm) == System.Windows.Forms.DialogResult.OK)
					result = true;
			}
			return result;
		}

		/// <summary>
		/// Not blocked in lite mode; the form opens only when no suit detail exists.
		/// </summary>
		internal Boolean GetSuitInfo (CoreClassesUnit.GroupMember aMember)
		{
			Boolean result = false;
			if (aMember.SuitDetail == null)
			{
				TSuitDetailsForm suitForm = new TSuitDetailsForm (EcoSpace, aMember);
				if (suitForm.ShowDialog (OwnerForm) == System.Windows.Forms.DialogResult.OK)
					result = true;
			}
			return result;
		}

		public TMemberDetails (IHireEcoSpace aEcoSpace, System.Windows.Forms.Form aOwnerForm)
		{
			EcoSpace = aEcoSpace;
			OwnerForm = aOwnerForm;
		}
		
		/// <summary>
		/// Formal-wear mode is tested first, so the snowboard, DIN and boot branches never run in
		/// it, and only jackets and trousers open a form there.
		/// </summary>
		public Boolean GetExtraMemberDetails (CoreClassesUnit.HiredItem aItem)
		{
			Boolean result = false;
			if (frmMain.SystemDefaults.FormalWearHire)
			{
				if (aItem.HiredStockItem.ParentStock.StockCategory.IsJacket || aItem.HiredStockItem.ParentStock.StockCategory.IsTrouser)
					result = GetSuitInfo (aItem.ItemMember);
			}
			else if (aItem.HiredStockItem.ParentStock.StockCategory.IsSnowBoard)
				result = GetSnowBoardInfo (aItem.ItemMember);
			else if (aItem.HiredStockItem.ParentStock.StockCategory.RequiresDIN)
				result = GetSkierInfo (aItem.ItemMember);
			else if (aItem.HiredStockItem is CoreClassesUnit.Boot)
				// we have boot size so update DIN and return ... no database update required
				if (aItem.ItemMember.MemberSkier != null)
				{
					((SnowClassesUnit.Skier) aItem.ItemMember.MemberSkier).BootSize = ((CoreClassesUnit.Boot) aItem.HiredStockItem).SoleLength;
					// The form is never shown; it exists only to reach CalculateDIN for the
					// existing skier and is disposed straight after, so result stays false on this
					// path.
					TfrmNewSkier skierForm = new TfrmNewSkier (EcoSpace, aItem.ItemMember);
					skierForm.CalculateDIN (aItem.ItemMember.MemberSkier as SnowClassesUnit.Skier);
					skierForm.Dispose ();
				}
				else
				{
					// Stored so GetSkierInfo can prefill the new skier form with this boot's sole
					// length.
					SoleLength = ((CoreClassesUnit.Boot) aItem.HiredStockItem).SoleLength;
					result = GetSkierInfo (aItem.ItemMember);
				}
			return result;
		}
		
		/// <summary>
		/// Option box buttons map 1 to skier and 2 to boarder; any other value, such as closing the
		/// box, returns false.
		/// </summary>
		public Boolean GetExtraMemberDetails (CoreClassesUnit.GroupMember aMember)
		{
			if (frmMain.SystemDefaults.FormalWearHire)
				return GetSuitInfo (aMember);
			
			TOptionBox optionBox = new TOptionBox ("Member Settings", "Get Settings for", "Skier", "Boarder");
			optionBox.ShowDialog (OwnerForm);
			if (optionBox.ButtonPressed == 1)
				return GetSkierInfo (aMember);
			else if (optionBox.ButtonPressed == 2)
				return GetSnowBoardInfo (aMember);
			else
				return false;
		}
		
		public void Free () => TObjectHelper.Free (this);
		
		public object FieldAddress ([System.Runtime.InteropServices.In] string AName) => TObjectHelper.FieldAddress (this, AName);
		
		public void Dispatch (ref object Message) => TObjectHelper.Dispatch (this, ref Message);
		
		/// <summary>
		/// Makes the static initializer of MemberDetails run before this class is first used.
		/// </summary>
		static TMemberDetails () => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof (MemberDetails).TypeHandle);
	}
}
