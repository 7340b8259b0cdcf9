/*
 * Status bar control that draws its own background, border, sizing grip and panels on each paint.
 * Before drawing, RecalculatePanels lays the panels out left to right: fixed and content-sized
 * panels keep their widths, and Spring panels share what is left. It raises owner-draw and
 * owner-size events for panels and button-click events with the panel's index, and repaints when
 * properties or the panel collection change. The Panels property is wired to
 * StatusPanelCollectionEditor for design-time editing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using BriviNix.ElementsEx.Design;
using BriviNix.ElementsEx.Bitmaps;

namespace BriviNix.ElementsEx{ 
	[ToolboxBitmapAttribute(typeof(Utilities),"StatusBar.bmp"),
		DesignerAttribute(typeof(StatusBarDesigner)), ToolboxItem(true)]
	public partial class StatusBar : ExBaseControl {
		[Description("Event handler for manually painting the sizing grip area."), Category("Appearance")]
		public event StatusPanelOwnerEventHandler DrawSizingGrip;
		[Description("Event handler for manually painting individual panels."), Category("Appearance")]
		public event StatusPanelOwnerEventHandler DrawPanel;
		[Category("Appearance"), Description("Event for handling the contents-based sizing of owner-drawn panels.")]
		public event StatusPanelOwnerEventHandler SizePanel;
		[Description("Event handler for the OnClick event of the ButtonPanels."), Category("Action")]
		public event StatusPanelButtonClickEventHandler PanelButtonClick;
      
		//Fields
		private StatusPanelCollection    _Panels;
		private bool                     _SizingGrip; //Draw the sizing grip?
		private Rectangle                _SizingGripArea;
		/// <summary>
		/// Cleared by OnMouseUp, which ends a mouse-driven resize.
		/// </summary>
		private bool                     _MouseSizing; //Are we resizing the form or is someone else?
		private Point                    _ClickPoint;
		private Size                     _ParentSize; //Size of the form when resizing started
		private Size                     _OriginalSize; //Size of the form before modification
		private Point                    _MousePos;
		private BorderStyle              _borderStyle;
		private SizingGripStyle          _SizingGripStyle;
		private Image                    _SizingHandleImage;

		#region Constructors
		/// <summary>
		/// Finalizer that empties the panel collection when the control is collected.
		/// </summary>
		~StatusBar(){
			_Panels.Clear();
		}
		#endregion
      
		#region 1st Level Event/Methods
		/// <summary>
		/// All four edges count as inside. Example: rect (0,0,10,10) has Right 10, so point (10,5)
		/// returns true.
		/// </summary>
		protected bool PointInRectangle(Point pt, Rectangle rect) {
			if( pt.X >= rect.Left && pt.X <= rect.Right && pt.Y >= rect.Top && pt.Y <= rect.Bottom )
				return true;
			return false;
		}

		/// <summary>
		/// Layout runs on every paint, so panel positions always follow the current Width and
		/// Height.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e){
			base.BringToFront();
			RecalculatePanels();
			// One pixel smaller than the control so the border's right and bottom lines land
			// inside the client area.
			Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
			// A background image, if set, is left to show through instead of being covered by
			// BackColor.
			if(this.BackgroundImage == null)
				e.Graphics.FillRectangle(new SolidBrush(this.BackColor), r);
			CanvasUtilities.DrawBorder(e.Graphics, ref r, _borderStyle);
			this.PaintSizingGrip(e.Graphics);
			foreach(BaseStatusPanel panel in _Panels)
				this.PaintPanel(panel, e.Graphics);
		} //end OnPaint
      
		protected virtual void PaintPanel(BaseStatusPanel panel, Graphics g){
			Rectangle r = new Rectangle(
				panel.Left, panel.Top, panel.Width, panel.Height);
			// With a grip, any panel starting within 5 pixels of it is hidden and not painted.
			// Example: grip Left 300, panel Left 250, Width 80: 250+80+1 = 331 ≥ 300, so it is
			// clipped to width 50.
			if( _SizingGrip ) {
				if( panel.Left >= (_SizingGripArea.Left - 5) ) {
					panel.HideObjects(true);
					return;
				}
				else {
					panel.HideObjects(false);
					if( (panel.Left + panel.Width + 1) >= _SizingGripArea.Left )
						r.Width = _SizingGripArea.Left - panel.Left;
				}
			}
			else if( (panel.Left + panel.Width) >= this.Width - 2 )
				r.Width = Width - panel.Left - 2;
			if( panel.Left >= Width )
				return;
			panel.PaintSelf(r, g);
		} //end PaintPanel
      
		/// <summary>
		/// Panels use Owner to reach this bar, so it is set here before any measuring.
		/// </summary>
		protected virtual void RecalculatePanels(){
			if( _Panels.Owner != this )
				_Panels.Owner = this;
         
			if( _Panels.Count > 0) {
				int[] AutoPanels = new int[_Panels.Count];
				int AutoCount = 0;
				int TotalWidth = 0;
				AutoPanels.Initialize ();

				//-------------------------------------
				//   Calculate Panel Widths and Count All AutoSizing Panels
				//-------------------------------------
				int i;
				for (i = 0; i < _Panels.Count; i++){
					BaseStatusPanel panel = _Panels[i];
					if (panel == null) {
						continue;
					}
					//If we're Spring we must be measured last, we set it's width to the
					//remainder of the free space after all panels are measured.
					if( panel.AutoSize == StatusBarPanelAutoSize.Spring ) {
						AutoPanels[AutoCount++] = i;
					}
					else {
						if( panel.AutoSize == StatusBarPanelAutoSize.Contents )
							panel.SizeSelfToContents();
						// Each non-spring panel uses its width plus a 3-pixel gap.
						TotalWidth += panel.Width + 3;
					}
				}
				//Measure Autosized panels
				if(AutoCount > 0) {
					//How much of the free space to use for each
					int CalcWidth = (Width - TotalWidth) / AutoCount;
					// Floors the share at zero when fixed panels already overflow; MinWidth then
					// sets each Spring panel's width.
					if(CalcWidth < 0)
						CalcWidth = 0;
					for(int j = 0; j < AutoCount; j++) {
						BaseStatusPanel panel = _Panels[AutoPanels[j]];
						if(CalcWidth-4 > panel.MinWidth)
							panel.Width = CalcWidth-4;
						else
							panel.Width = panel.MinWidth;
					}
				}
				//--------------------------------
				//   Determine Panel Positions       
				//--------------------------------
				int Left = 0;
				// Starts one pixel in when a border is drawn.
				if(BorderStyle != BorderStyle.None)
					Left = 1;
				foreach(BaseStatusPanel panel in _Panels) {
					// Each panel sits one pixel after the running edge. Example: with no border
					// and widths 100 and 190, the Lefts are 1 and 105.
					panel.Left = Left + 1;
					// Panels fill the height less 2 pixels at top and bottom.
					panel.Height = Height-4;
					panel.Top = 2;
					Left = panel.Left+panel.Width+3;
				}
			}//end if
		} //end RecalculatePanels
      
		protected override void OnMouseUp(MouseEventArgs e) {
			_MouseSizing = false;
			// Releases mouse capture so other controls receive mouse input again.
			base.Capture = false;
			base.OnMouseUp(e);
		}
      
		internal void FireOwnerDrawPanel(StatusPanelOwnerEventArgs e){
			//Fire Event if someone is handling us
			if(DrawPanel != null)
				DrawPanel(e);
		} //end FireOwnerDrawPanel
      
		internal void FireOwnerSizePanel(StatusPanelOwnerEventArgs e){
			//Fire Event if someone is handling us
			if(SizePanel != null)
				SizePanel(e);
		} //end FireOwnerSizePanel
      
		private bool ParentMaximized{
			get {
				// False whenever the parent is not a Form.
				if(Parent is Form)
					return (((Form)Parent).WindowState == FormWindowState.Maximized);
				return false;
			}
		} //end ParentMaximized
      
		#endregion
      
		#region Properties
		/// <summary>
		/// Hidden from the property browser; reads and writes pass straight to the base control.
		/// </summary>
		[Browsable(false)]
		public override DockStyle Dock{
			get { return base.Dock; }
			set { base.Dock = value; }
		}
		[
		Category("Appearance"),
		DefaultValue(true),
		Description("Determines whether a sizing grip will be painted. Dependent on whether the parent form is sizable.")
		]
		public bool SizingGrip{
			get { return _SizingGrip; }
			// Repaints on every set, even when the value does not change.
			set {
				_SizingGrip = value;
				base.Invalidate();
			}
		}

		[
		Category("Appearance"),
		Description("Determines the style of the Sizing Grip.  Values are Ridges, Triangle, Image, or OwnerDraw.")
		]		
		public SizingGripStyle SizingGripStyle{
			get { return _SizingGripStyle; }
			set {
				// Repaints only when the style actually changes.
				if(_SizingGripStyle != value){
					_SizingGripStyle = value; 
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Content serialization makes the designer write out the panels themselves; the editor
		/// attribute opens the collection dialog.
		/// </summary>
		[
		Category("Appearance"),
		Editor(typeof(StatusPanelCollectionEditor), typeof(UITypeEditor)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Description("The StatusBar's Panel collection.")
		]
		public StatusPanelCollection Panels{
			get{ return _Panels; }
		} //end Panels
		

		[
		Category("Appearance"),
		DefaultValue(typeof(BorderStyle), "None"),
		Description("Controls the appearance of the Status Bar's border.")
		]
		public BorderStyle BorderStyle{
			get { return _borderStyle; }
			set {
				if(_borderStyle != value) {
					_borderStyle = value;
					base.Invalidate();
				}
			}
		}
		
		[
		Category("Appearance"),
		Description("The Image which will be used for the sizing grip. This is ignored unless SizingGripStyle is set to 'Image'")
		]
		public Image SizingGripImage{
			get { return this._SizingHandleImage; }
			set { 
				if(_SizingHandleImage != value){
					_SizingHandleImage = value;
					// The image only affects drawing in Image style, so other styles skip the
					// repaint.
					if(this.SizingGripStyle == SizingGripStyle.Image)
						Invalidate();
				}
			}//end set 
		} //end SizingGripImage

		#endregion
		
		#region 2nd Level Event/Methods

		#region Panel Events
		[Description("This is used by the panels to notify the StatusBar of changes.  Do not call OnPanelChanged directly.")]
		public void OnPanelChanged(object sender, System.EventArgs e){
			Invalidate();
		} //end OnPanelChanged
		
		[Description("This is used by the ButtonPanels to notify the StatusBar of click events.")]
		public void OnPanelButtonClicked(BaseStatusPanel panel, System.EventArgs e){
			if(PanelButtonClick != null) {
				StatusPanelButtonClickEventArgs ebutton = 
					new StatusPanelButtonClickEventArgs(_Panels.IndexOf(panel));
				PanelButtonClick(panel, ebutton);
			}
		} //end OnPanelButtonClicked
		
		#endregion
		
		#region StatusPanelCollection Event Handlers
		
		/// <summary>
		/// Each collection change only schedules a repaint; layout is redone in the next OnPaint.
		/// </summary>
		protected virtual void OnClearingPanels(object sender, System.EventArgs e){
			Invalidate();
		} //end OnClearingPanels
		protected virtual void OnClearedPanels(object sender, System.EventArgs e){
			Invalidate();
		} //end OnClearedPanels
		
		protected virtual void OnRemovingPanel(object sender,
			CollectionChangeEventArgs e){
			Invalidate();
		} //end OnRemovingPanel
		protected virtual void OnRemovedPanel(object sender,
			CollectionChangeEventArgs e){
			Invalidate();
		} //end OnRemovedPanel
		
		#endregion
		
		#endregion
		} //end StatusBar Class
} //end BriviNix.ElementsEx Namespace
