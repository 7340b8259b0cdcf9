/*
 * Supplies the single class-reference object for TRichTextDialog, chained to TGraniteDialog's meta
 * object, with one parameterless Create and no overload taking an eco space.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using System.Windows.Forms;

	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.RichTextDialog")]
	public partial class TRichTextDialog : TGraniteDialog
	{
		#region Instance Class
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTRichTextDialog : TGraniteDialog.TGraniteDialogMeta
		{
			public static MetaTRichTextDialog Instance;

			public MetaTRichTextDialog()
			{
				FInstanceTypeHandle = typeof(TRichTextDialog).TypeHandle;
				// Reading this field first runs any static initialization of TGraniteDialogMeta,
				// so the parent link exists once this object is built.
				FClassParent = TGraniteDialog.TGraniteDialogMeta.Instance;
			}

			static MetaTRichTextDialog()
			{
				Instance = new TRichTextDialog.MetaTRichTextDialog();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRichTextDialog).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TRichTextDialog();
			}

		}

		#endregion Instance Class
	}
}
