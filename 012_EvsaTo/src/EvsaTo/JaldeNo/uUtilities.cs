/*
 * Shows modal message boxes captioned with Application.ProductName: error boxes with an
 * exclamation icon, an information box, and a Yes/No question that returns the user's choice. The
 * static constructor first initializes the Delphi system, Core, IHireEcoSpace, Inventory and
 * Finance units.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.Services;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Handles;
using System.Security.Cryptography;
using System.Net.Sockets;
using CoreClassesUnit;
using InventoryClassesUnit;
using FinanceClassesUnit;
using Elrevia.Data.Common;

namespace EvsaTo.JaldeNo
{
	namespace Units
	{
		public sealed class uUtilities
		{
			static uUtilities()
			{
				RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(InventoryClassesUnit.Units.InventoryClassesUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
				Dummy();
			}
			public static void GraniteErrorBox(String ErrorMessage)
			{
				MessageBox.Show(ErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			/// <summary>
			/// Passing OwnerForm shows the box in front of that form, which cannot be used until
			/// the box is closed.
			/// </summary>
			public static void GraniteErrorBox(Form OwnerForm, String ErrorMessage)
			{
				MessageBox.Show(OwnerForm, ErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			/// <summary>
			/// Works like the owner-form error box but uses the information icon.
			/// </summary>
			public static void GraniteInfoBox(Form OwnerForm, String InfoMessage)
			{
				MessageBox.Show(OwnerForm, InfoMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			public static bool GraniteYesNoBox(String Question)
			{
				// Returns true only when the user clicks Yes; clicking No gives false.
				return MessageBox.Show(Question, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
			}
			public static void Dummy()
			{
			}
		}
	}
}
