/*
 * Wraps a Calculator so its look can be edited as one grouped object. The constructor applies a
 * default colour scheme and hides the memory buttons. After that, every property reads and writes
 * straight through to the wrapped calculator. No appearance state is kept here beyond the default
 * fields, so wrappers sharing one calculator see the same values, and a change shows on the
 * calculator at once.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// Summary description for PopupCalculatorAppearance.
	/// </summary>
	[ToolboxItem(false)]
	[Serializable()]
	public class PopupCalculatorAppearance
	{
		/// <summary>
		/// Set only by the constructor; every property goes through it, so it must be a real
		/// calculator.
		/// </summary>
		private Calculator calc = null;

		public PopupCalculatorAppearance( Calculator calculator )
		{
			// A null calculator throws NullReferenceException on the first assignment below, since
			// the reference is never checked.
			calc = calculator;
			calc.BackColor          = System.Drawing.SystemColors.Window;
			calc.DisplayColor       = System.Drawing.SystemColors.ActiveCaption;
			calc.DisplayTextColor   = System.Drawing.SystemColors.ActiveCaptionText;
			calc.NumberButtonsColor = System.Drawing.SystemColors.WindowText;

			// C# runs the field initializers below before this body, so these defaults are what
			// the calculator holds once construction ends.
			calc.BackColor          = cCalcBackColor          ;
			calc.DisplayColor       = cCalcDisplayColor       ;
			calc.DisplayTextColor   = cCalcDisplayTextColor   ;
			calc.NumberButtonsColor = cCalcNumberButtonsColor ;
			calc.EditButtonsColor   = cCalcEditButtonsColor   ;
			calc.FunctionButtonsColor     = cCalcFunctionButtonsColor     ;
			calc.MemoryButtonsColor = cCalcMemoryButtonsColor ;
			calc.OperatorButtonsColor     = cCalcOperatorButtonsColor     ;
			// Memory buttons start hidden whatever the calculator had before; ShowMemoryButtons
			// turns them back on.
			calc.ShowMemoryButtons        = false;
		}

		/// <summary>
		/// Read only by the constructor; setting a property later changes the calculator, not these
		/// fields.
		/// </summary>
		private Color cCalcBackColor           =  SystemColors.Window;
		private Color cCalcDisplayColor        =  SystemColors.ActiveCaption;
		private Color cCalcDisplayTextColor    =  SystemColors.ActiveCaptionText;
		private Color cCalcNumberButtonsColor  =  SystemColors.WindowText;
		private Color cCalcEditButtonsColor    =  Color.Maroon;
		private Color cCalcFunctionButtonsColor      =  Color.Navy;
		private Color cCalcMemoryButtonsColor  =  Color.Red;
		private Color cCalcOperatorButtonsColor      =  Color.Red;

		/// <summary>
		/// Description and Browsable(true) give each property its help text and keep it visible in
		/// the property grid.
		/// </summary>
		[DescriptionAttribute("Indicates whether or not memory function buttons are displayed"),BrowsableAttribute(true) ]
		public bool ShowMemoryButtons
		{
			get { return calc.ShowMemoryButtons; }
			set { calc.ShowMemoryButtons = value; }
		}

		[DescriptionAttribute("The background color of the popup calculator"),BrowsableAttribute(true) ]
		public Color BackColor
		{
          get { return calc.BackColor; }
          set { calc.BackColor = value; }
		}

		[DescriptionAttribute("The background color of the popup calculator's display area"),BrowsableAttribute(true) ]
		public Color DisplayColor
		{
			get { return calc.DisplayColor; }
			set { calc.DisplayColor = value; }
		}
		
		[DescriptionAttribute("The color of the popup calculator's display area text"),BrowsableAttribute(true) ]
		public Color DisplayTextColor
		{
			get { return calc.DisplayTextColor; }
			set { calc.DisplayTextColor = value; }
		}

		[DescriptionAttribute("The color of the popup calculator's number buttons"),BrowsableAttribute(true) ]
		public Color NumberButtonsColor
		{
			get { return calc.NumberButtonsColor; }
			set { calc.NumberButtonsColor = value; }
		}

		[DescriptionAttribute("The color of the popup calculator's edit buttons"),BrowsableAttribute(true) ]
		public Color EditButtonsColor
		{
			get { return calc.EditButtonsColor; }
			set { calc.EditButtonsColor = value; }
		}

		[DescriptionAttribute("The color of the popup calculator's function buttons"),BrowsableAttribute(true) ]
		public Color FunctionButtonsColor
		{
			get { return calc.FunctionButtonsColor; }
			set { calc.FunctionButtonsColor = value; }
		}

		[DescriptionAttribute("The color of the popup calculator's memory function buttons"),BrowsableAttribute(true) ]
		public Color MemoryButtonsColor
		{
			get { return calc.MemoryButtonsColor; }
			set { calc.MemoryButtonsColor = value; }
		}

		[DescriptionAttribute("The color of the popup calculator's operator buttons"),BrowsableAttribute(true) ]
		public Color OperatorButtonsColor
		{
			get { return calc.OperatorButtonsColor; }
			set { calc.OperatorButtonsColor = value; }
		}
		
		[DescriptionAttribute("The font used by the popup calculator"),BrowsableAttribute(true) ]
		public Font Font
		{
			get { return calc.Font; }
			set { calc.Font = value; }
		}
	}
}
