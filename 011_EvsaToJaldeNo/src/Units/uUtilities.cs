/*
 * Static helpers shared by the forms: message boxes captioned with the product name, with or
 * without an owner form, currency text parsing, locating an object in an expression handle's list,
 * image and byte conversion, and string quoting. The class constructor first forces the class
 * constructors of the units these helpers depend on.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System;
    using System.Runtime.CompilerServices;
    using Elrevia.Eco;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.Services;
    using System.Windows.Forms;
    using System.Drawing;
    using Elrevia.Eco.Handles;
    using CoreClassesUnit;
    using InventoryClassesUnit;

	public sealed class uUtilities
	{
		
		static uUtilities()
		{
			// Force class intialization of all units that define
            // Starter Methods for Class Constructors
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);

            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InventoryClassesUnit.Units.InventoryClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            
            Initialize();
		}

		public static void GraniteErrorBox(string ErrorMessage)
		{
			MessageBox.Show(ErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		public static void GraniteErrorBox(Form OwnerForm, string ErrorMessage)
		{
			MessageBox.Show(OwnerForm, ErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		public static void GraniteInfoBox(string InfoMessage)
		{
			MessageBox.Show(InfoMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		public static void GraniteInfoBox(Form OwnerForm, string InfoMessage)
		{
			MessageBox.Show(OwnerForm, InfoMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Returns true only when the user picks Yes.
		/// </summary>
		public static bool GraniteYesNoBox(string Question)
		{
            if (MessageBox.Show(Question, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public static bool GraniteYesNoBox(Form OwnerForm, string Question)
		{
            if (MessageBox.Show(OwnerForm, Question, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Empty text, null and a lone "-" give 0 without a message. Other text is parsed with the
		/// Currency number style and the current culture, so under en-US "$1,234.50" gives 1234.5
		/// and "(5.00)" gives -5. Text that fails to parse shows an error box and also returns 0,
		/// so callers cannot tell it from a real zero.
		/// </summary>
		public static double CurrencyToDouble(string aCurrency)
		{
			double result;
			if (string.IsNullOrEmpty(aCurrency))
			{
				result = 0;
			}
			else
			{
				if (aCurrency == "-")
				{
					result = 0;
				}
				else
				{
					try
					{
						result = double.Parse(aCurrency, System.Globalization.NumberStyles.Currency, null);
					}
					catch (System.Exception)
					{
						GraniteErrorBox("Amount is Not a Valid Value");
						result = 0;
					}
				}
			}
			return result;
		}


		/// <summary>
		/// Returns the index of the first list entry equal to aObj by object.Equals, or -1 if none
		/// matches. The handle's element must be an object list or the cast throws. An empty list
		/// gives -1.
		/// </summary>
		public static int GetComboIndex(object aObj, Elrevia.Eco.Handles.ExpressionHandle aExpHandle)
		{
			int i;
			int count;
			int result = -1;
			count = ((IObjectList) ((ElementHandle) aExpHandle).Element).Count;
			for (i = 0; i < count; i++)
			{
				if (object.Equals((((IObjectList) ((ElementHandle) aExpHandle).Element))[i].AsObject, aObj))
				{
					result = i;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// ImageConverter produces the image's encoded bytes. The as-cast yields null if the
		/// conversion returns something other than a byte array.
		/// </summary>
		public static byte[] ImageToByteArray(Image value)
		{
			ImageConverter converter = new ImageConverter();
            return converter.ConvertTo(value, typeof(byte[])) as byte[];
		}

		/// <summary>
		/// The stream is left open because an Image created by FromStream needs its stream for the
		/// image's lifetime.
		/// </summary>
		public static Image ByteArrayToImage(byte[] aImage)
		{
			System.IO.MemoryStream byteStrean = new System.IO.MemoryStream(aImage);
			return Image.FromStream(byteStrean);
		}

		/// <summary>
		/// Wraps Str in Quote and puts a backslash before each Quote inside it, so it's becomes
		/// 'it\'s'. A null Str gives just the two quotes.
		/// </summary>
		public static string StrQuoted(string Str, char Quote = '\'')
		{
			int i;
			string result = System.Char.ToString(Quote);
			if (Str != null)
			{
				for (i = 0; i < Str.Length; i++)
				{
					if (Str[i] == Quote)
					{
						result = result + @"\";
					}
					result = result + System.Char.ToString(Str[i]);
				}
			}
			result = result + System.Char.ToString(Quote);
			return result;
		}
        public static void Initialize()
        {
        }

        private static class Globals
        {
            private static StockType StockType;
            private static TUtility TUtility;

            private static byte[] TByteArray;
        }
    }
}
