/*
 * Skins a WinForms control with images: it sizes the control to an image, clips it to a region cut
 * from that image by a transparent color, and paints the image on each Paint. Register hooks the
 * control's paint, mouse, focus, size and disposal events. Those handlers call ChangeImage, which
 * asks GetImageInformation for the image, region and state that fit the current focus and mouse
 * position, then applies them through SetSkinnedControlRegion and CurrentImage. Regions are cut
 * when an image is assigned, or lazily when missing, and are reused on every switch. Register does
 * nothing until both SkinnedControl and ActiveImage are set, and most hooked handlers do nothing
 * while Enabled is false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// Holds four state images with their tint styles and transparent-color settings, the regions
	/// cut from them, and the link to one skinned control. Most handler delegates are created once
	/// in the constructor, so Register and Deregister add and remove the same instances.
	/// </summary>
	[Serializable()]
	public class SkinInfo : ICloneable, IDisposable 
	{
		/// <summary>
		/// State reports which of these ChangeImage last applied; Unknown is its value until then.
		/// </summary>
		public enum SkinState {Active, Inactive, InactiveMouseOver, ActiveMouseLeave, Unknown};

		/// <summary>
		/// Builds a runtime skin, with design mode off.
		/// </summary>
		public SkinInfo()
			: this(false)
		{
		}

		public SkinInfo(bool designing)
		{
			// designMode is fixed for the object's life and decides which events Register hooks,
			// whether SetSkinnedControlRegion and mouse dragging run, and whether a form border is
			// removed silently or only after asking.
			designMode = designing;
			// Kept in fields and reused by Register and Deregister.
			ControlPaintHandler = new PaintEventHandler(ControlPaintEvent);
			ControlMouseDownHandler = new MouseEventHandler(ControlMouseDownEvent);
			ControlMouseMoveHandler = new MouseEventHandler(ControlMouseMoveEvent);
			ControlMouseUpHandler = new MouseEventHandler(ControlMouseUpEvent);
			ControlMouseEnterHandler = new EventHandler(ControlMouseEnterEvent);
			ControlMouseLeaveHandler = new EventHandler(ControlMouseLeaveEvent);
			ControlDisposedHandler = new EventHandler(ControlDisposedEvent);
			// += on a still-null delegate field just stores the new delegate, so these lines act
			// like the plain assignments above.
			ControlGotFocusHandler += new EventHandler(ControlGotFocus);
			ControlLostFocusHandler += new EventHandler(ControlLostFocus);
			ControlComponentChangingHandler += new System.ComponentModel.Design.ComponentChangingEventHandler(this.ControlComponentChanging);
			ControlSizeChangedHandler += new EventHandler(ControlSizeChanged);
		}

		/// <summary>
		/// The assignment goes through the SkinnedControl setter, which calls Register; since
		/// ActiveImage is still null here, that call returns at once, and registration completes
		/// later when ActiveImage is set.
		/// </summary>
		public SkinInfo(bool designing, Control control)
			: this(designing)
		{
			SkinnedControl = control;
		}

		/// <summary>
		/// Image last chosen by ChangeImage and drawn by ControlPaintEvent. Setting it resizes the
		/// control to the image and refreshes it only while a control is attached, Enabled is true
		/// and the skin is registered; otherwise the value is just stored.
		/// </summary>
		protected Image CurrentImage
		{
			get {return _currentImage;}

			set
			{
				_currentImage = value;
				if(_skinnedControl != null && Enabled && registered)
				{
					if(_currentImage != null)
					{
						_skinnedControl.Width = _currentImage.Width;
						_skinnedControl.Height = _currentImage.Height;
					}

					_skinnedControl.Refresh();
				}
			}
		}

		// public members
        public bool Enabled
        {
            get { return _enabled; }
            // Enabling is refused while ActiveImage is null, so the value stays false; disabling
            // always succeeds. Enabling an attached, registered skin calls ChangeImage at once for
            // the control's current focus and mouse position. Disabling only makes the handlers
            // return, so the region already applied stays on the control.
            set
            {
                if (value && this.ActiveImage == null)
                    return;
                
                _enabled = value;
                if (_enabled && SkinnedControl != null && registered)
                    this.ChangeImage(SkinnedControl.ContainsFocus, this.MouseIsOver());
            }
        }
        public Control SkinnedControl
        {
            get { return _skinnedControl; }
            // Setting null while registered deregisters first, so the handlers and region come off
            // the control. Any assignment then tries Register, which only proceeds once
            // ActiveImage is also set.
            set
            {
                if (value == null && registered)
                    this.Deregister();
                _skinnedControl = value;
                
				if(!registered)
					this.Register();
            }
        }
        /// <summary>
        /// Unknown until ChangeImage finds a region for the chosen image.
        /// </summary>
        public SkinState State
        {
            get { return _state; }
        }
        public Image ActiveImage
        {
            get { return _activeImage; }
            // The region is cut at assignment time from ActiveTransColor and
            // ActiveTransColorSource as they are then, so set those two before the image; changing
            // them later does not rebuild the region. Assigning the same image again keeps the
            // cached region. Setting null disables the skin; any assignment also tries Register,
            // which completes once a control is attached.
            set
            {
                if (value != null && _activeImage != value)
                    activeRegion = this.GenerateRegion(value, ActiveTransColor, ActiveTransColorSource);
                if (value == null)
                    this.Enabled = false;
                _activeImage = value;
                
				if( !registered )
					this.Register();
            }
        }
        public Image InactiveImage
        {
            get { return _inactiveImage; }
            // Same rule as ActiveImage: the region comes from the inactive color settings at
            // assignment time. Setting null leaves inactiveRegion in place, but
            // GetImageInformation then falls back to the active image and does not read it.
            set
            {
				if (value != null && _inactiveImage != value)
					inactiveRegion = this.GenerateRegion (value, InactiveTransColor, InactiveTransColorSource);

                _inactiveImage = value;
            }
        }
        public Image InactiveMouseOverImage
        {
            get { return _inactiveMouseOverImage; }
            // Like InactiveImage, the region is cut with the mouse-over color settings current at
            // assignment.
            set
            {
                if (value != null && _inactiveMouseOverImage != value)
                    inactiveMouseOverRegion = this.GenerateRegion(value, InactiveMouseOverTransColor, InactiveMouseOverTransColorSource);
                   
				_inactiveMouseOverImage = value;
            }
        }
        public Image ActiveMouseLeaveImage
        {
            get { return _activeMouseLeaveImage; }
            // Like InactiveImage, the region is cut with the mouse-leave color settings current at
            // assignment.
            set
            {
                if (value != null && _activeMouseLeaveImage != value)
                    activeMouseLeaveRegion = this.GenerateRegion(value, ActiveMouseLeaveTransColor, ActiveMouseLeaveTransColorSource);
                 
				_activeMouseLeaveImage = value;
            }
        }
        /// <summary>
        /// Draw styles are read only when the matching image is null; GetImageInformation then runs
        /// a substitute image through TintImage with that style.
        /// </summary>
        public DrawStyle InactiveDrawStyle
        {
            get { return _inactiveDrawStyle; }
            set { _inactiveDrawStyle = value; }
        }
        public DrawStyle InactiveMouseOverDrawStyle
        {
            get { return _inactiveMouseOverDrawStyle; }
            set { _inactiveMouseOverDrawStyle = value; }
        }
        public DrawStyle ActiveMouseLeaveDrawStyle
        {
            get { return _activeMouseLeaveDrawStyle; }
            set { _activeMouseLeaveDrawStyle = value; }
        }
        /// <summary>
        /// Color settings only feed GenerateRegion, so a change affects an image only when that
        /// image is next assigned, or when its cached region is null.
        /// </summary>
        public TransparentColorSource ActiveTransColorSource
        {
            get { return _activeTransColorSource; }
            set { _activeTransColorSource = value; }
        }
        public TransparentColorSource InactiveTransColorSource
        {
            get { return _inactiveTransColorSource; }
            set { _inactiveTransColorSource = value; }
        }
        public TransparentColorSource ActiveMouseLeaveTransColorSource
        {
            get { return _activeMouseLeaveTransColorSource; }
            set { _activeMouseLeaveTransColorSource = value; }
        }
        public TransparentColorSource InactiveMouseOverTransColorSource
        {
            get { return _inactiveMouseOverTransColorSource; }
            set { _inactiveMouseOverTransColorSource = value; }
        }
        public Color InactiveTransColor
        {
            get { return _inactiveTransColor; }
            set { _inactiveTransColor = value; }
        }
        public Color ActiveTransColor
        {
            get { return _activeTransColor; }
            set { _activeTransColor = value; }
        }
        public Color ActiveMouseLeaveTransColor
        {
            get { return _activeMouseLeaveTransColor; }
            set { _activeMouseLeaveTransColor = value; }
        }
        public Color InactiveMouseOverTransColor
        {
            get { return _inactiveMouseOverTransColor; }
            set { _inactiveMouseOverTransColor = value; }
        }

        /// <summary>
        /// Draws CurrentImage over the client rectangle. If no image has been chosen yet,
        /// ChangeImage(true, true) picks the focused, mouse-over case, the active image; if that
        /// still yields nothing, the skin draws nothing.
        /// </summary>
        protected void ControlPaintEvent(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (_skinnedControl == null || !registered || !_enabled)
                return;
            if (this.CurrentImage == null)
                this.ChangeImage(true, true);
            if (this.CurrentImage == null)
                return;
 
            // make form borderless
            if (_skinnedControl is Form)
            {
                Form f = (Form)_skinnedControl;
                // At design time the user is asked, and the question comes back on every paint
                // while they answer No; at runtime the border is removed without asking.
                if (f.FormBorderStyle != FormBorderStyle.None)
                    if (designMode && Enabled)
                    {
                        if (MessageBox.Show("Showing a border on shaped forms can cause controls displayed on the form to show up in unexpected locations.  Do you want to fix this problem now?"
                            , "Shaped form problem", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            f.FormBorderStyle = FormBorderStyle.None;
                    }
                    else
                        f.FormBorderStyle = FormBorderStyle.None;
            }

            g.DrawImage(this.CurrentImage, this._skinnedControl.ClientRectangle);
        }
        /// <summary>
        /// Starts a drag of a runtime skinned Form from anywhere on its surface by recording the
        /// grab point in client coordinates; other controls are not dragged.
        /// </summary>
        protected void ControlMouseDownEvent(object sender, MouseEventArgs e)
        {
            if (!(this.SkinnedControl is Form))
                return;
            if (!registered || !Enabled || designMode)
                return;
 
            if (!moving)
            {
                moving = true;
                oldx = e.X;
                oldy = e.Y;
            }
        }
        protected void ControlMouseMoveEvent(object sender, MouseEventArgs e)
        {
            // Moves the form by how far the cursor has drifted from the grab point, so the grab
            // point follows the cursor. Example: grabbed at (40, 10), the next move reports (46,
            // 7), so Left grows by 6 and Top drops by 3, and after the move that point is back
            // under the cursor.
            if (moving && _skinnedControl != null && _skinnedControl is Form)
            {
                _skinnedControl.Left += (e.X - oldx);
                _skinnedControl.Top += (e.Y - oldy);
            }
        }
        /// <summary>
        /// Any button release ends the drag.
        /// </summary>
        protected void ControlMouseUpEvent(object sender, MouseEventArgs e)
        {
            if (moving) moving = false;
        }

        /// <summary>
        /// Focus is read from ContainsFocus, so a focused child control also counts as the skin
        /// being active.
        /// </summary>
        protected void ControlMouseEnterEvent(object sender, EventArgs e)
        {
            if (_skinnedControl == null || !registered || !_enabled)
                return;
 
            this.ChangeImage(_skinnedControl.ContainsFocus, true);
        }
        protected void ControlMouseLeaveEvent(object sender, EventArgs e)
        {
            if (_skinnedControl == null || !registered || !_enabled)
                return;
 
            this.ChangeImage(_skinnedControl.ContainsFocus, false);
        }
        /// <summary>
        /// The event carries neither focus nor position, so both are re-read: ContainsFocus for
        /// focus and MouseIsOver for the cursor.
        /// </summary>
        protected void ControlGotFocus(object sender, EventArgs e)
        {
            if (_skinnedControl == null || !registered || !_enabled)
                return;
 
            this.ChangeImage(_skinnedControl.ContainsFocus, this.MouseIsOver());
        }
        protected void ControlLostFocus(object sender, EventArgs e)
        {
            if (_skinnedControl == null || !registered || !_enabled)
                return;
 
            this.ChangeImage(_skinnedControl.ContainsFocus, this.MouseIsOver());
        }
        /// <summary>
        /// Snaps the control back to its image size whenever something else resizes it. Setting
        /// Width and Height raises SizeChanged again, so the resizing flag makes those nested calls
        /// return at once, and finally clears it even if a setter throws. Design time snaps to
        /// ActiveImage, runtime to CurrentImage.
        /// </summary>
        private void ControlSizeChanged(object sender, EventArgs e)
        {
            if (_skinnedControl == null || !registered || resizing || !_enabled)
                return;
            
			if (designMode && _activeImage != null)
            {
                if (_skinnedControl.Width != _activeImage.Width ||
                    _skinnedControl.Height != _activeImage.Height)
                {
                    resizing = true;
                    try
                    {
                        _skinnedControl.Width = _activeImage.Width;
                        _skinnedControl.Height = _activeImage.Height;
                    }
                    finally
                    {
                        resizing = false;
                    }
                }
            }
            else if (!designMode && this.CurrentImage != null && _enabled)
            {
                if (_skinnedControl.Width != this.CurrentImage.Width ||
                    _skinnedControl.Height != this.CurrentImage.Height)
                {
                    try
                    {
                        resizing = true;
                        _skinnedControl.Width = this.CurrentImage.Width;
                        _skinnedControl.Height = this.CurrentImage.Height;
                    }
                    finally
                    {
                        resizing = false;
                    }
                }
            }
        }
        /// <summary>
        /// Receives ComponentChanging notifications and does nothing with them.
        /// </summary>
        protected void ControlComponentChanging(object sender, ComponentChangingEventArgs e)
        {
        }
        /// <summary>
        /// Drops the link without unsubscribing; with registered false, Deregister and Dispose then
        /// return at once.
        /// </summary>
        protected void ControlDisposedEvent(object sender, EventArgs e)
        {
            registered = false;
            _skinnedControl = null;
        }
 
        /// <summary>
        /// Needs a control and ActiveImage, and does nothing when already registered. It sizes the
        /// control to ActiveImage before hooking events. At runtime it also makes a form borderless
        /// and applies activeRegion, which takes effect only if Enabled is already true, because
        /// SetSkinnedControlRegion returns otherwise; in that case the region first arrives when
        /// Enabled is set and ChangeImage runs.
        /// </summary>
        public void Register()
        {
            if (registered || _skinnedControl == null || _activeImage == null)
                return;
 
            // make form borderless
            if (_skinnedControl is Form && !designMode)
                ((Form)_skinnedControl).FormBorderStyle = FormBorderStyle.None;
 
            _skinnedControl.Width = _activeImage.Width;
            _skinnedControl.Height = _activeImage.Height;
            _skinnedControl.Invalidate();
 
            // Design time hooks only Paint and SizeChanged, so the designer shows the image at its
            // size, but nothing is dragged, tracks focus or is clipped.
            if (designMode)
            {
                _skinnedControl.Paint += this.ControlPaintHandler;
                _skinnedControl.SizeChanged += this.ControlSizeChangedHandler;
                registered = true;
            }
            else
            {
                this.SetSkinnedControlRegion(this.activeRegion);
                
                _skinnedControl.Paint += this.ControlPaintHandler;
                _skinnedControl.MouseDown += this.ControlMouseDownHandler;
                _skinnedControl.MouseMove += this.ControlMouseMoveHandler;
                _skinnedControl.MouseUp += this.ControlMouseUpHandler;

                _skinnedControl.MouseEnter += this.ControlMouseEnterHandler;
                _skinnedControl.MouseLeave += this.ControlMouseLeaveHandler;

                _skinnedControl.Disposed += this.ControlDisposedHandler;

                _skinnedControl.GotFocus += this.ControlGotFocusHandler;
                _skinnedControl.LostFocus += this.ControlLostFocusHandler;

                _skinnedControl.SizeChanged += this.ControlSizeChangedHandler;

                if (_skinnedControl is IComponentChangeService)
                    ((IComponentChangeService)_skinnedControl).ComponentChanging += new ComponentChangingEventHandler(this.ControlComponentChanging);

                registered = true;
            }
        }
 
        /// <summary>
        /// Sets the field directly rather than through SkinnedControl, then registers; call it only
        /// while not registered, or Register returns without hooking the new control.
        /// </summary>
        public void Register(Control control)
        {
            _skinnedControl = control;
            this.Register();
        }

        /// <summary>
        /// Reverses Register for the mode it ran in. The region is reset to null first, which at
        /// runtime takes effect only while Enabled is true. With no control attached, only the flag
        /// is cleared.
        /// </summary>
        public void Deregister()
        {
            if (!registered)
                return;
            
			if (_skinnedControl != null)
            {
                this.SetSkinnedControlRegion(null);
                if (designMode)
                {
                    _skinnedControl.Paint -= this.ControlPaintHandler;
                    _skinnedControl.SizeChanged -= this.ControlSizeChangedHandler;
                    _skinnedControl.Invalidate();
                    registered = false;
                    return;
                }
                else
                {
                    _skinnedControl.Paint -= this.ControlPaintHandler;
                    _skinnedControl.MouseDown -= this.ControlMouseDownHandler;
                    _skinnedControl.MouseMove -= this.ControlMouseMoveHandler;
                    _skinnedControl.MouseUp -= this.ControlMouseUpHandler;

                    _skinnedControl.MouseEnter -= this.ControlMouseEnterHandler;
                    _skinnedControl.MouseLeave -= this.ControlMouseLeaveHandler;

                    _skinnedControl.Disposed -= this.ControlDisposedHandler;

                    _skinnedControl.GotFocus -= this.ControlGotFocusHandler;
                    _skinnedControl.LostFocus -= this.ControlLostFocusHandler;

                    _skinnedControl.SizeChanged -= this.ControlSizeChangedHandler;

                    if (this._skinnedControl is IComponentChangeService)
                        ((IComponentChangeService)_skinnedControl).ComponentChanging -= ControlComponentChangingHandler;

                    // Repaints now that the skin's paint handler is gone.
                    _skinnedControl.Refresh();
                }
            }
            registered = false;
        }
        /// <summary>
        /// UseImage and None return baseImage itself, not a copy. Any other style clones the image,
        /// hands the clone, the original and the style to ImageProcess.LightenDarkenImage, and
        /// returns the clone, so each call yields a new Image.
        /// </summary>
        public Image TintImage(Image baseImage, DrawStyle drawingStyle)
        {
            switch(drawingStyle)
            {
                case DrawStyle.UseImage:
                case DrawStyle.None:
                {
                    return baseImage;
                }
            }

            Image tintedImage = (Image)baseImage.Clone();
            ImageProcess.LightenDarkenImage(tintedImage, baseImage, drawingStyle);

            return tintedImage;
        }
        /// <summary>
        /// Copies the image into a new Bitmap and lets RegionGen.BitmapToRegion cut the region from
        /// it with the given color and color source.
        /// </summary>
        protected Region GenerateRegion(Image baseImage, Color transColor, TransparentColorSource transColorSource)
        {
            Bitmap baseBitmap = new Bitmap(baseImage);
            return RegionGen.BitmapToRegion(baseBitmap, transColorSource, transColor, false);
        }
        /// <summary>
        /// Chooses image, region, state and tint from focus and mouse position, starting from the
        /// active image. Focused with the mouse over gives Active. Focused with the mouse outside
        /// gives ActiveMouseLeave, using its own image and region, or else the active image tinted
        /// by ActiveMouseLeaveDrawStyle. Unfocused starts from the inactive image and region if
        /// set, else the active ones. With the mouse over, that gives InactiveMouseOver, using its
        /// own image or the chosen base tinted by InactiveMouseOverDrawStyle. With the mouse
        /// outside, it gives Inactive, tinting the active image by InactiveDrawStyle only when
        /// there is no InactiveImage.
        /// </summary>
        internal ImageInfo GetImageInformation(bool formIsFocused, bool mouseIsOver)
        {
            ImageInfo img = new ImageInfo();
 
            // default values
            img.BaseImage = this._activeImage;
            img.TransColor = this._activeTransColor;
            img.TransColorSource = this._activeTransColorSource;
            img.DrawingStyle = DrawStyle.None;

            // Cached regions are rebuilt here when null, for example after Clone, which copies
            // images but not regions.
            if (activeRegion == null)
                activeRegion = GenerateRegion(img.BaseImage, img.TransColor, img.TransColorSource);

            img.Region = activeRegion;
            img.State = SkinState.Active;

            // Without a control, the active defaults are returned.
            if (this._skinnedControl == null)
                return img;

            if (formIsFocused)
            {
                if (mouseIsOver)
                {
                    // active
                }
                else
                {
                    // active, mouse outside
                    img.State = SkinState.ActiveMouseLeave;
                    if (this._activeMouseLeaveImage != null)
                    {
                        img.BaseImage = this._activeMouseLeaveImage;
                        img.TransColor = this._activeMouseLeaveTransColor;
                        img.TransColorSource = this._activeMouseLeaveTransColorSource;

                        if (activeMouseLeaveRegion == null)
                            activeMouseLeaveRegion = GenerateRegion(img.BaseImage, img.TransColor, img.TransColorSource);

                        img.Region = activeMouseLeaveRegion;
                    }
                    else
                    {
                        img.DrawingStyle = this._activeMouseLeaveDrawStyle;
                        // The tinted image keeps the untinted image's shape, so the active region
                        // is reused.
                        img.BaseImage = this.TintImage(img.BaseImage, img.DrawingStyle);
                    }
                }
            }
            else
            {
                // not active
                bool inactive = true;
                // The flag stays true only when there is no InactiveImage, marking that the active
                // image still needs the inactive tint.
                if (this.InactiveImage != null)
                {
                    img.BaseImage = this.InactiveImage;
                    img.TransColor = this.InactiveTransColor;
                    img.TransColorSource = this.InactiveTransColorSource;

                    if (inactiveRegion == null)
                        inactiveRegion = GenerateRegion(img.BaseImage, img.TransColor, img.TransColorSource);

                    img.Region = inactiveRegion;
                    inactive = false;
                }
                else
                {
                    img.DrawingStyle = this.InactiveDrawStyle;
                }

                img.State = SkinState.Inactive;
                if (mouseIsOver)
                {
                    //mouse over
                    img.State = SkinState.InactiveMouseOver;
                    if (this._inactiveMouseOverImage != null)
                    {
                        img.BaseImage = this._inactiveMouseOverImage;
                        img.TransColor = this._inactiveMouseOverTransColor;
                        img.TransColorSource = this._inactiveMouseOverTransColorSource;
 
                        if (inactiveMouseOverRegion == null)
                            inactiveMouseOverRegion = GenerateRegion(img.BaseImage, img.TransColor, img.TransColorSource);
 
                        img.Region = inactiveMouseOverRegion;
                    }
                    else
                    {
                        img.DrawingStyle = this._inactiveMouseOverDrawStyle;
                        // Example: unfocused, with no InactiveImage and no mouse-over image, and
                        // the mouse over: the active image is tinted once with
                        // InactiveMouseOverDrawStyle; InactiveDrawStyle is not applied on top,
                        // because the else-if below is skipped.
                        img.BaseImage = this.TintImage(img.BaseImage, img.DrawingStyle);
                    }
                }
                else if(inactive)
                {
                    img.BaseImage = this.TintImage(img.BaseImage, this._inactiveDrawStyle);
                }
            }
            return img;
        }
        /// <summary>
        /// Hands the control a clone, so the cached region objects are not the ones the control
        /// holds. Does nothing at design time or while disabled; null removes the clip.
        /// </summary>
        protected void SetSkinnedControlRegion(Region region)
        {
            if (_skinnedControl == null || designMode || !Enabled)
                return;
 
            if (region != null)
            {
                Region r;
                r = region.Clone();
                _skinnedControl.Region = r;
            }
            else
                _skinnedControl.Region = null;
        }
        /// <summary>
        /// Applies the result of GetImageInformation. When no region comes back, state, region and
        /// image stay as they were. The control is sized to the new image before CurrentImage is
        /// set; the CurrentImage setter sizes and refreshes again when registered, and the final
        /// Refresh covers the unregistered case.
        /// </summary>
        protected void ChangeImage(bool formIsFocused, bool mouseIsOver)
        {
            if( _skinnedControl == null || !_enabled)
                return;

            ImageInfo img = GetImageInformation(formIsFocused, mouseIsOver);
            if (img.Region == null)
                return;

            _state = img.State;
            this.SetSkinnedControlRegion(img.Region);
            _skinnedControl.Width = img.BaseImage.Width;
            _skinnedControl.Height = img.BaseImage.Height;
            this.CurrentImage = img.BaseImage;
            _skinnedControl.Refresh();
        }
        /// <summary>
        /// Converts the screen cursor position to client coordinates and tests it against the
        /// client rectangle, so a cursor over a child control counts as over, and one over
        /// non-client area counts as outside.
        /// </summary>
        protected bool MouseIsOver()
        {
            if (_skinnedControl == null)
                return false;

            Point p = _skinnedControl.PointToClient(Control.MousePosition);
            return _skinnedControl.ClientRectangle.Contains(p);
        }
        /// <summary>
        /// Copies images by reference, plus styles, colors and the enabled flag, which is set
        /// directly past the Enabled setter. The copy has no control, is unregistered, runs in
        /// runtime mode and has no cached regions; GetImageInformation rebuilds those on demand.
        /// </summary>
        public object Clone()
        {
            SkinInfo o = new SkinInfo();
            o._activeImage = this._activeImage;
            o._activeMouseLeaveDrawStyle = this._activeMouseLeaveDrawStyle;
            o._activeMouseLeaveImage = this._activeMouseLeaveImage;
            o._activeMouseLeaveTransColor = this._activeMouseLeaveTransColor;
            o._activeMouseLeaveTransColorSource = this._activeMouseLeaveTransColorSource;
            o._activeTransColor = this._activeTransColor;
            o._activeTransColorSource = this._activeTransColorSource;
            o._enabled = this._enabled;
            o._inactiveDrawStyle = this._inactiveDrawStyle;
            o._inactiveImage = this._inactiveImage;
            o._inactiveMouseOverDrawStyle = this._inactiveMouseOverDrawStyle;
            o._inactiveMouseOverImage = this._inactiveMouseOverImage;
            o._inactiveMouseOverTransColor = this._inactiveMouseOverTransColor;
            o._inactiveMouseOverTransColorSource = this._inactiveMouseOverTransColorSource;
            o._inactiveTransColor = this._inactiveTransColor;
            o._inactiveTransColorSource = this._inactiveTransColorSource;
 
            return o;
        }
        /// <summary>
        /// Only deregisters; the images and regions are not disposed here.
        /// </summary>
        public void Dispose()
        {
            this.Deregister();
        }
 

		/// <summary>
		/// Most event handlers return while this is false.
		/// </summary>
		bool _enabled = false;
        Control _skinnedControl = null;
        /// <summary>
        /// True from a completed Register until Deregister or disposal of the control; Register
        /// checks it so events are not hooked twice.
        /// </summary>
        bool registered = false;
        Image _currentImage = null;
        bool designMode = false;
        /// <summary>
        /// Set while ControlSizeChanged itself resizes the control, so the nested SizeChanged calls
        /// return at once.
        /// </summary>
        bool resizing = false;
        SkinState _state = SkinState.Unknown;
        /// <summary>
        /// Drag state: moving is set on mouse down and cleared on mouse up, and oldx and oldy hold
        /// the grab point in client coordinates.
        /// </summary>
        bool moving = false;
        private int oldx = 0;
        private int oldy = 0;

        /// <summary>
        /// Handler delegates built by the constructor and reused to subscribe and unsubscribe.
        /// </summary>
        PaintEventHandler ControlPaintHandler = null;
        MouseEventHandler ControlMouseDownHandler = null;
        MouseEventHandler ControlMouseMoveHandler = null;
        MouseEventHandler ControlMouseUpHandler = null;
        EventHandler ControlMouseEnterHandler = null;
        EventHandler ControlMouseLeaveHandler = null;
        EventHandler ControlDisposedHandler = null;
        EventHandler ControlGotFocusHandler = null;
        EventHandler ControlLostFocusHandler = null;
        ComponentChangingEventHandler ControlComponentChangingHandler = null;
        EventHandler ControlSizeChangedHandler = null;

        Image _activeImage = null;
        Image _inactiveImage = null;
        Image _inactiveMouseOverImage = null;
        Image _activeMouseLeaveImage = null;
        
		DrawStyle _inactiveDrawStyle =  DrawStyle.None;
        DrawStyle _inactiveMouseOverDrawStyle =  DrawStyle.None;
        DrawStyle _activeMouseLeaveDrawStyle =  DrawStyle.None;
        
		TransparentColorSource _activeTransColorSource = TransparentColorSource.UpperLeftPixel;
        TransparentColorSource _inactiveTransColorSource = TransparentColorSource.UpperLeftPixel;
        TransparentColorSource _activeMouseLeaveTransColorSource = TransparentColorSource.UpperLeftPixel;
        TransparentColorSource _inactiveMouseOverTransColorSource = TransparentColorSource.UpperLeftPixel;
        
		Color _inactiveTransColor = Color.Fuchsia;
        Color _activeTransColor = Color.Fuchsia;
        Color _activeMouseLeaveTransColor = Color.Fuchsia;
        Color _inactiveMouseOverTransColor = Color.Fuchsia;
        
		/// <summary>
		/// Regions cut from each state image, cached so switching states does not rescan the
		/// bitmap; null means not built yet.
		/// </summary>
		Region activeRegion = null;
        Region inactiveRegion = null;
        Region inactiveMouseOverRegion = null;
        Region activeMouseLeaveRegion = null;

	}
}
