/*
 * Provides a numeric edit box that keeps no number of its own: a hidden Calculator holds the value
 * and text, and a CalcPopupForm shows that calculator below the control when asked. Typed keys go
 * straight to the calculator. Operator keys, Alt+Down or a click on the drop-down button open the
 * popup, and Up/Down step the value by one. _text holds the last committed result, and pressing
 * Equal in the popup commits the calculator text to it and closes the popup. On focus changes the
 * control presses Equal itself with calcCleaning set, so the handler puts the committed text back
 * instead of committing.
 */
#region using required namespaces
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace BriviNix.ElementsEx
{
        [Serializable]
        [ToolboxItem(true)]
        [ToolboxBitmap(typeof(Bitmaps.Utilities), "NumberEdit.bmp")]
        public partial class NumberEdit : BriviNix.ElementsEx.ExBaseControl
        {
            #region Constructors and Initialization
            /// <summary>
            /// Default control size in pixels, applied by the constructor.
            /// </summary>
            private const int cDefWidth = 150;
            private const int cDefHeight = 20;
            private const int cDefBtnWidth = 20;
            private const int cDefBtnHeight = 20;

            public NumberEdit()
            {
                Height = cDefHeight;
                Width= cDefWidth;
                // The calculator is never shown directly; it appears only inside the popup form,
                // which is created later in OnHandleCreated.
                calc= new Calculator(CalculatorBorderStyle.Popup);
                calc.Visible = false;
                // Every calculator button press comes back through calc_CalcBtnPressed, which
                // decides whether an Equal commits the result.
                calc.CalcButtonPressed += new BriviNix.ElementsEx.Calculator.CalcButtonEventHandler(calc_CalcBtnPressed);
				calc.ButtonStyle = CalculatorButtonStyle.None;
                _calcAppearance= new PopupCalculatorAppearance(calc);
            }
            #endregion

            #region Properties
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
			[TypeConverter(typeof(BriviNix.ElementsEx.Design.PopupCalcuatorAppearanceConverter))]
            [Category("Appearance")]
            [Description("Properties of the popup calculator")]
			[DefaultValue(null)]
            public PopupCalculatorAppearance CalculatorAppearance{
                get { return _calcAppearance;}
                set { 
                    _calcAppearance =  value; 
                    Invalidate();
                }
            }
	
			[Browsable(true)]
			[Category("Behavior")]
			[Description("The number of fixed decimal points")]
			public int FixedDecimals{
				// Stored on the calculator rather than here, so the displayed text follows the
				// calculator's formatting.
				get{ return calc.FixedDecimals;}
				set{
					calc.FixedDecimals= value;
					Refresh();
				}
			}

			[Browsable(false)]
			public override string Text {
				get  {
					// While the popup is open, the last committed _text is returned so a
					// half-finished calculation is not shown. Otherwise the calculator text is
					// copied into _text first.
					if (pop== null || pop.Visible== false) _text= calc.Text;
					return _text;
				}
				set  {
					calc.Text= value;
					Refresh();
				}
			}
	
	
			[Category("Appearance")]
			[Description("Indicates how the text should be aligned in the edit control")]
			[Browsable(true)]
            public HorizontalAlignment TextAlign{
                get { return _textAlign;}
                set { 
                    _textAlign =  value; 
                    Refresh();
                }
            }
	
			[Browsable(false)]
			public Double Value{
				get{ return calc.Value;}
				set{
					calc.Value= value;
					Refresh();
				}
			}
	
            #endregion

            #region Events
            /// <summary>
            /// The popup needs an owner form, so it can only be built once the handle exists. Until
            /// then pop stays null.
            /// </summary>
            protected override void OnHandleCreated(EventArgs e)
            {
                owner= FindImmediateForm();
                // Registering the popup as an owned form of the containing form keeps it tied to
                // that form.
                pop= new CalcPopupForm(owner, calc, this);
                owner.AddOwnedForm(pop);
                base.OnHandleCreated (e);
            }

            protected override void OnPaint(PaintEventArgs e)
			{
				Rectangle r= ClientRectangle;
				e.Graphics.FillRectangle(SystemBrushes.Window, r);
				ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Sunken);
               
                // bs lets the drop-down button look pressed between mouse down and mouse up.
                ControlPaint.DrawComboButton(e.Graphics, rBtn, bs);

		        this.UpdateTextRect(e.Graphics);
				// A focused control paints its text on a highlight background, like a selected
				// edit box.
				if(Focused){
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, rText);
					e.Graphics.DrawString(Text, Font, SystemBrushes.HighlightText, rText.Left, rText.Top);
				}
				else 
					e.Graphics.DrawString(Text, Font, SystemBrushes.WindowText, rText.Left, rText.Top);
			}

            protected override void OnGotFocus(EventArgs e)
            {
                calcCleaning= true;
                // The synthetic Equal runs calc_CalcBtnPressed with calcCleaning true, so the
                // handler restores _text instead of committing and closing the popup.
                calc.PressKey(new KeyPressEventArgs('='));
                calc.Text= _text;
                calcCleaning= false;
                Refresh();
                base.OnGotFocus (e);
            }

            protected override void OnLostFocus(EventArgs e)
            {
                calcCleaning= true;
                calc.PressKey(new KeyPressEventArgs('='));
                calc.Text= _text;
                calcCleaning= false;
                Refresh();
                base.OnLostFocus (e);
            }

            /// <summary>
            /// Arrow and Delete keys are handled here because they arrive as command keys rather
            /// than key-press characters. Returning true stops further processing.
            /// </summary>
            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                switch(keyData){
                    case Keys.Up: calc.Value += 1; Refresh(); return true;
                    case Keys.Down: calc.Value -= 1; Refresh(); return true;
                    // Delete is passed on as character 127.
                    case Keys.Delete: calc.PressKey(new KeyPressEventArgs((char)127)); Refresh(); return true;
                    case Keys.Right: break;
                }
                return base.ProcessCmdKey (ref msg, keyData);
            }

            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                // An operator key opens the popup first, then is forwarded, so the calculation
                // continues inside the popup.
                if(e.KeyChar=='+' | e.KeyChar=='-' | e.KeyChar=='*' | e.KeyChar=='/') ShowCalculator();
                calc.PressKey(e);
                base.OnKeyPress (e);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                // Alt+Down opens the popup only if it is closed. Ctrl+C and Ctrl+V are handled
                // only when Shift and Alt are both released.
                if(e.Alt && e.KeyCode== Keys.Down && pop.Visible==false) ShowCalculator();
                else if(e.Control && !(e.Shift | e.Alt)){
                    if(e.KeyCode== Keys.C) Copy();
                    else if(e.KeyCode== Keys.V) Paste();
                }
                base.OnKeyDown (e);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                // A click on the button while the popup is closed opens it. Any other click closes
                // the popup and takes focus.
                if(pop.Visible==false & rBtn.Contains(e.X, e.Y)){
                    bs= ButtonState.Pushed;
                    Refresh();
                    ShowCalculator();
                }else{
                    pop.Visible= false;
                    Focus();
                }
                base.OnMouseDown (e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                // Restores the button look after a press.
                if(bs== ButtonState.Pushed) bs= ButtonState.Normal;
                Refresh();
                base.OnMouseUp (e);
            }

            protected override void OnLocationChanged(EventArgs e)
            {
                // The popup position was computed from the old location, so the popup is hidden
                // rather than left misplaced.
                if(pop!=null) pop.Visible= false;
                base.OnLocationChanged (e);
            }
    
            private void SetPopupLocation()
            {
                // The popup opens just below the control, in screen coordinates.
                Point p= PointToScreen(new Point(4, Height));
                // r is the popup's proposed screen rectangle, used to keep it on the screen.
                Rectangle r= new Rectangle(
                    p.X,
                    p.Y,
                    pop.Width,
                    pop.Height);
                
                Screen screen= Screen.FromRectangle(r);
                Rectangle screenRect= screen.Bounds;
                
                // Example: screen right 1920, r.Left 1800, width 200 gives r.Right 2000, so the
                // offset is 1920-2000-2 = -82, moving the popup to 1718..1918.
                if(r.Right >= screenRect.Right){
                    r.Offset(screenRect.Right-r.Right-2, 0);
                }
                else if(r.Left<= screenRect.Left){
                    r.Offset(screenRect.Left- r.Left+2, 0);
                }
                
                // If it would run off the bottom, the popup moves up by its own height plus the
                // control height, so it sits just above the control.
                if(r.Bottom >= screenRect.Bottom){
                    r.Offset(0, -(r.Height +Height));
                }
                
                pop.PopLeft= r.Left;
                pop.PopTop= r.Top;
            }

            private void ShowCalculator()
            {
                SetPopupLocation();
                // The popup starts from the committed text, not from any unfinished input.
                calc.Text= _text;
                pop.Visible= true;
            }   
            
            private void calc_CalcBtnPressed(object sender, CalcButtonEventArgs e)
            {
                // Only Equal matters here. Other buttons just repaint.
                if(e.Button==CalculatorButton.Equal){
                    if(calcCleaning==false){
                        _text= calc.Text;
                        pop.Visible= false;
                    }
                    else
                        calc.Text= _text;
                }
                Refresh();
            }
            #endregion

            #region Member Fields
            /// <summary>
            /// Drawing state of the drop-down button, set in OnMouseDown and reset in OnMouseUp.
            /// </summary>
            private System.Windows.Forms.ButtonState bs= ButtonState.Normal;
            private Calculator calc= null;
            private CalcPopupForm pop= null;
            private Form owner= null;
            /// <summary>
            /// True only while the focus handlers press Equal themselves.
            /// </summary>
            private bool calcCleaning= false;
            private String _text;
            private  HorizontalAlignment _textAlign= HorizontalAlignment.Right;
            private PopupCalculatorAppearance _calcAppearance = null;
            private Rectangle rBtn, rText;
            #endregion

            #region Methods
            
			public void Copy()
            {
                calc.Copy();    
            }
            
            /// <summary>
            /// Paste changes the calculator text, so the control repaints.
            /// </summary>
            public void Paste()
            {
                calc.Paste();    
                Refresh();
            }
            #endregion
        
        }
}
