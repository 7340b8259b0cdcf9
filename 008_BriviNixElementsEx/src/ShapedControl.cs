#region Namespaces

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing.Design;
using BriviNix.ElementsEx.Design;
using BriviNix.ElementsEx.Bitmaps;

#endregion

namespace BriviNix.ElementsEx
{
	#region ShapedControl Class Declaration

	/// <summary>
	/// ShapedControl is an implementation of the IExtenderProvider interface that provides
	/// a mechanism to shape unshaped forms.
	/// </summary>
	[Serializable]
	[ToolboxItem(true),
		ToolboxBitmap(typeof(BriviNix.ElementsEx.Bitmaps.Utilities), "ShapedControl.bmp"),
		ProvideProperty("SkinnedConrol", typeof(Form)),
		ProvideProperty("Skin", typeof(Form)),
		ProvideProperty("SkinEnabled", typeof(Form)),
		ProvideProperty("ActiveImage", typeof(Form)),
		ProvideProperty("InactiveImage", typeof(Form)),
		ProvideProperty("InactiveMouseOverImage", typeof(Form)),
		ProvideProperty("ActiveMouseLeaveImage", typeof(Form)),
		ProvideProperty("ActiveTransColorSource", typeof(Form)),
		ProvideProperty("InactiveTransColorSource", typeof(Form)),
		ProvideProperty("InactiveMouseOverTransColorSource", typeof(Form)),
		ProvideProperty("ActiveMouseLeaveTransColorSource", typeof(Form)),
		ProvideProperty("ActiveTransColor", typeof(Form)),
		ProvideProperty("InactiveTransColor", typeof(Form)),
		ProvideProperty("InactiveMouseOverTransColor", typeof(Form)),
		ProvideProperty("ActiveMouseLeaveTransColor", typeof(Form)),
		ProvideProperty("InactiveDrawStyle", typeof(Form)),
		ProvideProperty("InactiveMouseOverDrawStyle", typeof(Form)),
		ProvideProperty("ActiveMouseLeaveDrawStyle", typeof(Form))]
	public class ShapedControl : ExBaseComponent,
		IExtenderProvider
	{
		#region Field Declarations

		/// <summary>
		/// A collection of SkinInfo objectes keyed by their corresponding unshaped form.
		/// </summary>
		private System.Collections.Hashtable skins = new System.Collections.Hashtable();

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ShapedControl class.
		/// </summary>
		public ShapedControl()
		{
		}

		/// <summary>
		/// Initializes a new instance of the ShapedControl class by using the
		/// specified container.
		/// </summary>
		/// <param name="container">The container for the ShapedControl component.</param>
		public ShapedControl(IContainer container)
		{
			// Required for Designer support
			container.Add(this);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the SkinInfo object for the specified unshaped form.
		/// </summary>
		public SkinInfo this[Control index]
		{
			// A missing key in a Hashtable reads back as null, so this getter returns null for any
			// control without a skin and never creates one. That differs from GetSkin, which
			// creates and registers a skin for a Form on first read.
			get
			{
				// Test to see if there is a skin user interface for that unshaped form
				if (skins[index] == null)
				{
					// There isn't, so return null
					return null;
				}
				else
				{
					// There is, so return it
					return (SkinInfo)skins[index];
				}
			}
			// This setter stores the value directly. It does not deregister a skin already there,
			// does not register the new one, and does not notify the designer. Storing null removes
			// any entry for the control, and the Get and Set methods below treat that as having
			// no entry.
			set
			{
				// Any Control can be used as a key here, not only a Form, so this is the one path
				// that can put a skin for a non-Form control into the table.
				if (value == null)
				{
					skins.Remove(index);
				}
				else
				{
					skins[index] = value;
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Specifies whether this object can provide its extender properties to the
		/// specified object.
		/// </summary>
		/// <param name="extendee">The System.Object to receive the extender properties.</param>
		/// <returns>true if this object can provide extender properties to the specified objec; otherwise, false.</returns>
		public bool CanExtend(object extendee)
		{
			// The only time we want to offer our extender props is when the extendee
			// is a Form
			return (extendee is Form);
		}

		/// <summary>
		/// Releases the unmanaged resources used by the ShapedControl.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			// Base release stuff
			base.Dispose (disposing);

			// Release all of our skin user interfaces
			foreach (SkinInfo skin in skins.Values)
			{
				// This runs after base.Dispose, so every skin still in the table is deregistered
				// even when disposing is false. That includes skins added through the indexer,
				// whose keys may not be forms. The indexer does not store null values, so every
				// value here is a skin.
				skin.Deregister();
			}
		}

		/// <summary>
		/// Gets the SkinInfo object for the specified unshaped form.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			TypeConverter(typeof(SkinTypeConverter)),
			Editor(typeof(ShapedControlDesigner), typeof(UITypeEditor)),
			Category("Skin"),
			RefreshProperties(RefreshProperties.All)]
		public SkinInfo GetSkin(Control extendee)
		{
			// See if we have a skin for that unshaped form
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				// Register takes the form even though the constructor was already given it. The
				// setters check SkinnedControl == null to decide whether registration is still
				// needed, so that property is what marks a skin as registered.
				skin.Register(extendee);
				// Register happens before the skin is stored, so if Register throws, the form gets
				// no table entry and the next get call starts over with a fresh SkinInfo.
				skins.Add(extendee, skin);

				// Return it
				return skin;
			}
			else
			{
				// There is no skin to return for this extendee
				return null;
			}
		}

		/// <summary>
		/// Sets the SkinInfo object for the specified unshaped form.
		/// </summary>
		[Editor(typeof(ShapedControlDesigner), typeof(UITypeEditor)),
			TypeConverter(typeof(SkinTypeConverter)),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Category("Skin"),
			RefreshProperties(RefreshProperties.All)]
		public void SetSkin(Control extendee, SkinInfo value)
		{
			// Only work on unshaped forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// In design mode we need the change service to notify the host
				IComponentChangeService changesvc = null;
				// The designer host and change service can only be reached through a site in
				// design mode. At run time changesvc stays null, so neither the changing nor the
				// changed notification is raised.
				if (DesignMode == true && Site != null)
				{
					// Attempt to get the host service
					IDesignerHost hostsvc = (IDesignerHost)Site.GetService (typeof(IDesignerHost));

					// Get the change service if we can
					if (hostsvc != null)
					{
						// Get the change service
						changesvc = (IComponentChangeService)hostsvc.GetService (typeof(IComponentChangeService));

						// Make sure we can fire a ComponentChanging event
						if (changesvc != null)
						{
							// The changing notification is raised before the old skin is
							// deregistered or replaced. This lets the designer record the old
							// state for undo and see the edit as a change to the form itself.
							changesvc.OnComponentChanging (extendee, null);
						}
					}
				}

				// If it's null, then we need to create one
				if (skin == null)
				{
					// No value was given
					if (value == null)
					{
						// Create the default user interface for the shaped control
						value = new SkinInfo (DesignMode, extendee);
					}

					// Register the user interface
					value.Register(extendee);

					// Add it to the list
					skins.Add (extendee, value);
				}
				else
				{
					// Deregister the stuff that was there before
					skin.Deregister();

					// No value was given
					if (value == null)
					{
						// Create the default user interface for the shaped control
						value = new SkinInfo (DesignMode, extendee);
					}

					// Register the user interface
					if (value.SkinnedControl == null)
					{
						// A SkinInfo passed in by the caller may already be registered. Calling
						// Register only when SkinnedControl is null stops it from being registered
						// a second time. Note that a skin registered to another form keeps that
						// binding while it is stored under this form.
						value.Register(extendee);
					}

					// Associate it
					skins[extendee] = value;
				}

				// Notify the host that we have made some changes
				if (changesvc != null)
				{
					// This matches the OnComponentChanging call above. Both use the form as the
					// component and null as the member, so the designer treats the whole form as
					// changed rather than one property.
					changesvc.OnComponentChanged(extendee, null, null, null);
				}

				// Make sure we repaint after all this
				extendee.Invalidate();
			}
		}

		/// <summary>
		/// Gets a value indicating whether the user interface for the form is enabled.
		/// </summary>
		[Category("Skin")]
		[Browsable(false)]
		public bool GetSkinEnabled(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.Enabled;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				// A get call has side effects here: on first read, a form gets a default skin that
				// is created, registered and stored. After that, every get for the form returns
				// from the same stored skin.
				skin.Register (extendee);
				// Hashtable.Add throws if the key already exists. It is reached only when the
				// lookup above found null, so the form has no entry yet.
				skins.Add (extendee, skin);
				// The value read back is the constructor's default Enabled. A later SetSkinEnabled
				// changes this same stored object.
				return skin.Enabled;
			}
			else
			{
				// There is no user interface to return for this control
				return false;
			}
		}

		/// <summary>
		/// Sets a value indicating whether the user interface for the form is enabled.
		/// </summary>
		[Category("Skin")]
		[Browsable(false)]
		public void SetSkinEnabled(Control extendee, bool value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is set before Register, so registration already sees the requested
					// state. On the other branch, the value is set after any registration that is
					// needed.
					ui.Enabled = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						// This covers a skin that is in the table but not bound to a form, for
						// example one stored through the indexer. It is registered before the new
						// value is applied.
						skin.Register(extendee);
					}

					// Assign new value
					skin.Enabled = value;
				}

				// Make sure we repaint after all this
				extendee.Invalidate();
			}
		}

		/// <summary>
		/// Gets the active image for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public Image GetActiveImage(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.ActiveImage;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				// This is the same create-on-read pattern as GetSkin. Reading the property from
				// the designer is enough to attach a default skin to the form.
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// This returns null instead of reading skin.ActiveImage, so a newly created skin
				// always reports no image. It matches the image default only if the constructor
				// leaves the image empty.
				return null;
			}
			else
			{
				// There is no user interface to return for this control
				return null;
			}
		}

		/// <summary>
		/// Sets the active image for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetActiveImage(Control extendee, Image value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// Unlike SetSkin and SetSkinEnabled, this setter and the property setters
					// below do not call Invalidate and do not raise component change
					// notifications. Any repaint or designer update has to come from SkinInfo
					// itself.
					ui.ActiveImage = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						// A skin is registered at most once through these setters. After
						// registration, SkinnedControl is non-null and the check is skipped.
						skin.Register(extendee);
					}

					// Assign new value
					skin.ActiveImage = value;
				}
			}
		}

		/// <summary>
		/// Gets the inactive image for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public Image GetInactiveImage(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.InactiveImage;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// This returns a fixed null rather than the new skin's value, the same as
				// GetActiveImage.
				return null;
			}
			else
			{
				// There is no user interface to return for this control
				return null;
			}
		}

		/// <summary>
		/// Sets the inactive image for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetInactiveImage(Control extendee, Image value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is assigned before registration, which matches every other create
					// branch in this class.
					ui.InactiveImage = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						skin.Register(extendee);
					}

					// Assign new value
					skin.InactiveImage = value;
				}
			}
		}

		/// <summary>
		/// Gets the inactive moust over image for the specified unshaped form
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public Image GetInactiveMouseOverImage(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.InactiveMouseOverImage;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// This returns a fixed null, as in the other image getters.
				return null;
			}
			else
			{
				// There is no user interface to return for this control
				return null;
			}
		}

		/// <summary>
		/// Sets the inactive mouse over image for the sepcified unshaped form
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetInactiveMouseOverImage(Control extendee, Image value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is assigned before registration, the same as the other create
					// branches.
					ui.InactiveMouseOverImage = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						skin.Register(extendee);
					}

					// Assign new value
					skin.InactiveMouseOverImage = value;
				}
			}
		}

		/// <summary>
		/// Gets the mouse leave image for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public Image GetActiveMouseLeaveImage(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.ActiveMouseLeaveImage;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// This returns a fixed null, as in the other image getters.
				return null;
			}
			else
			{
				// There is no user interface to return for this control
				return null;
			}
		}

		/// <summary>
		/// Sets the mouse leave image for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetActiveMouseLeaveImage(Control extendee, Image value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is assigned before registration, the same as the other create
					// branches.
					ui.ActiveMouseLeaveImage = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						skin.Register(extendee);
					}

					// Assign new value
					skin.ActiveMouseLeaveImage = value;
				}
			}
		}

		/// <summary>
		/// Returns the inactive draw style for the given form.
		/// </summary>
		[Browsable(false),
			Category("Skin"),
			DefaultValue(DrawStyle.None)]
		public DrawStyle GetInactiveDrawStyle(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.InactiveDrawStyle;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// This returns DrawStyle.None rather than reading the new skin, which agrees with
				// the DefaultValue attribute above. The designer uses that attribute to decide
				// whether the value needs to be written out.
				return DrawStyle.None;
			}
			else
			{
				// There is no user interface to return for this control
				return DrawStyle.None;
			}
		}

		/// <summary>
		/// Sets the inactive draw style for the given form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetInactiveDrawStyle(Control extendee, DrawStyle value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is assigned before registration, the same as the other create
					// branches.
					ui.InactiveDrawStyle = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						skin.Register(extendee);
					}

					// Assign new value
					skin.InactiveDrawStyle = value;
				}
			}
		}

		/// <summary>
		/// Returns the inactive mouse over draw style for the given form.
		/// </summary>
		[Browsable(false),
			Category("Skin"),
			DefaultValue(DrawStyle.None)]
		public DrawStyle GetInactiveMouseOverDrawStyle(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.InactiveMouseOverDrawStyle;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// This is a fixed DrawStyle.None, which matches the DefaultValue(DrawStyle.None)
				// attribute.
				return DrawStyle.None;
			}
			else
			{
				// There is no user interface to return for this control
				return DrawStyle.None;
			}
		}

		/// <summary>
		/// Sets the inactive mouse over draw style for the given form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetInactiveMouseOverDrawStyle(Control extendee, DrawStyle value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is assigned before registration, the same as the other create
					// branches.
					ui.InactiveMouseOverDrawStyle = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						skin.Register(extendee);
					}

					// Assign new value
					skin.InactiveMouseOverDrawStyle = value;
				}
			}
		}

		/// <summary>
		/// Returns the active mouse leave draw style for the given form.
		/// </summary>
		[Browsable(false),
			Category("Skin"),
			DefaultValue(DrawStyle.None)]
		public DrawStyle GetActiveMouseLeaveDrawStyle(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.ActiveMouseLeaveDrawStyle;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// This is a fixed DrawStyle.None, which matches the DefaultValue(DrawStyle.None)
				// attribute.
				return DrawStyle.None;
			}
			else
			{
				// There is no user interface to return for this control
				return DrawStyle.None;
			}
		}

		/// <summary>
		/// Sets the active mouse leave draw style for the given form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetActiveMouseLeaveDrawStyle(Control extendee, DrawStyle value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is assigned before registration, the same as the other create
					// branches.
					ui.ActiveMouseLeaveDrawStyle = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						skin.Register(extendee);
					}

					// Assign new value
					skin.ActiveMouseLeaveDrawStyle = value;
				}
			}
		}

		/// <summary>
		/// Gets the active transparent color source for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin"),
			DefaultValue(TransparentColorSource.UpperLeftPixel)]
		public TransparentColorSource GetActiveTransColorSource(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.ActiveTransColorSource;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// Unlike the image and draw style getters, this one reads the value back from the
				// new skin. The DefaultValue of UpperLeftPixel is correct only if the constructor
				// sets that same source.
				return skin.ActiveTransColorSource;
			}
			else
			{
				// There is no skin to return for this control
				return TransparentColorSource.UpperLeftPixel;
			}
		}

		/// <summary>
		/// Sets the active transparent color source for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetActiveTransColorSource(Control extendee, TransparentColorSource value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is assigned before registration, the same as the other create
					// branches.
					ui.ActiveTransColorSource = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						skin.Register(extendee);
					}

					// Assign new value
					skin.ActiveTransColorSource = value;
				}
			}
		}

		/// <summary>
		/// Gets the inactive transparent color source for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin"),
			DefaultValue(TransparentColorSource.UpperLeftPixel)]
		public TransparentColorSource GetInactiveTransColorSource(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.InactiveTransColorSource;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// This reads back from the new skin. For a non-Form control, the method falls back
				// to UpperLeftPixel, which matches the DefaultValue attribute.
				return skin.InactiveTransColorSource;
			}
			else
			{
				// There is no skin to return for this control
				return TransparentColorSource.UpperLeftPixel;
			}
		}

		/// <summary>
		/// Sets the inactive transparent color source for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetInactiveTransColorSource(Control extendee, TransparentColorSource value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is assigned before registration, the same as the other create
					// branches.
					ui.InactiveTransColorSource = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						skin.Register(extendee);
					}

					// Assign new value
					skin.InactiveTransColorSource = value;
				}
			}
		}

		/// <summary>
		/// Gets the active mouse leave transparent color source for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin"),
			DefaultValue(TransparentColorSource.UpperLeftPixel)]
		public TransparentColorSource GetActiveMouseLeaveTransColorSource(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.ActiveMouseLeaveTransColorSource;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// This reads back from the new skin rather than returning a fixed default.
				return skin.ActiveMouseLeaveTransColorSource;
			}
			else
			{
				// There is no skin to return for this control
				return TransparentColorSource.UpperLeftPixel;
			}
		}

		/// <summary>
		/// Sets the active mouse leave transparent color source for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetActiveMouseLeaveTransColorSource(Control extendee, TransparentColorSource value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is assigned before registration, the same as the other create
					// branches.
					ui.ActiveMouseLeaveTransColorSource = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						skin.Register(extendee);
					}

					// Assign new value
					skin.ActiveMouseLeaveTransColorSource = value;
				}
			}
		}

		/// <summary>
		/// Gets the inactive mouse over transparent color source for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin"),
			DefaultValue(TransparentColorSource.UpperLeftPixel)]
		public TransparentColorSource GetInactiveMouseOverTransColorSource(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.InactiveMouseOverTransColorSource;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// This reads back from the new skin rather than returning a fixed default.
				return skin.InactiveMouseOverTransColorSource;
			}
			else
			{
				// There is no skin to return for this control
				return TransparentColorSource.UpperLeftPixel;
			}
		}

		/// <summary>
		/// Sets the inactive mouse overy transparent color source for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetInactiveMouseOverTransColorSource(Control extendee, TransparentColorSource value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is assigned before registration, the same as the other create
					// branches.
					ui.InactiveMouseOverTransColorSource = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						skin.Register(extendee);
					}

					// Assign new value
					skin.InactiveMouseOverTransColorSource = value;
				}
			}
		}

		/// <summary>
		/// Gets the inactive transparent color for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin"),
			DefaultValue(typeof(Color), "Fuchsia")]
		public Color GetInactiveTransColor(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.InactiveTransColor;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// This reads back from the new skin. The Fuchsia DefaultValue and the Fuchsia
				// fallback for a non-Form control agree only if the constructor also starts with
				// Fuchsia.
				return skin.InactiveTransColor;
			}
			else
			{
				// There is no skin to return for this control
				return Color.Fuchsia;
			}
		}

		/// <summary>
		/// Sets the inactive transparent color for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetInactiveTransColor(Control extendee, Color value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is assigned before registration, the same as the other create
					// branches.
					ui.InactiveTransColor = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						skin.Register(extendee);
					}

					// Assign new value
					skin.InactiveTransColor = value;
				}
			}
		}

		/// <summary>
		/// Gets the active transparent color for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin"),
			DefaultValue(typeof(Color), "Fuchsia")]
		public Color GetActiveTransColor(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.ActiveTransColor;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// This reads back from the new skin. The fallback for a non-Form control is
				// Color.Fuchsia, which matches the DefaultValue attribute.
				return skin.ActiveTransColor;
			}
			else
			{
				// There is no skin to return for this control
				return Color.Fuchsia;
			}
		}

		/// <summary>
		/// Sets the active transparent color for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetActiveTransColor(Control extendee, Color value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is assigned before registration, the same as the other create
					// branches.
					ui.ActiveTransColor = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						skin.Register(extendee);
					}

					// Assign new value
					skin.ActiveTransColor = value;
				}
			}
		}

		/// <summary>
		/// Gets the active mouse leave transparent color for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin"),
			DefaultValue(typeof(Color), "Fuchsia")]
		public Color GetActiveMouseLeaveTransColor(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.ActiveMouseLeaveTransColor;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// This reads back from the new skin. The fallback for a non-Form control is
				// Color.Fuchsia.
				return skin.ActiveMouseLeaveTransColor;
			}
			else
			{
				// There is no skin to return for this control
				return Color.Fuchsia;
			}
		}

		/// <summary>
		/// Sets the active mouse leave transparent color for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetActiveMouseLeaveTransColor(Control extendee, Color value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is assigned before registration, the same as the other create
					// branches.
					ui.ActiveMouseLeaveTransColor = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						skin.Register(extendee);
					}

					// Assign new value
					skin.ActiveMouseLeaveTransColor = value;
				}
			}
		}

		/// <summary>
		/// Gets the inactive mouse over transparent color for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin"),
			DefaultValue(typeof(Color), "Fuchsia")]
		public Color GetInactiveMouseOverTransColor(Control extendee)
		{
			// See if we have some user interface for that control
			SkinInfo skin = (SkinInfo)skins[extendee];

			// Found it
			if (skin != null)
			{
				// Return it
				return skin.InactiveMouseOverTransColor;
			}
			else if (extendee is Form)
			{
				// It's not there, so we need to create one
				skin = new SkinInfo(DesignMode, extendee);
				skin.Register(extendee);
				skins.Add (extendee, skin);

				// This reads back from the new skin. The fallback for a non-Form control is
				// Color.Fuchsia.
				return skin.InactiveMouseOverTransColor;
			}
			else
			{
				// There is no skin to return for this control
				return Color.Fuchsia;
			}
		}

		/// <summary>
		/// Sets the inactive mouse over transparent color for the specified unshaped form.
		/// </summary>
		[Browsable(false),
			Category("Skin")]
		public void SetInactiveMouseOverTransColor(Control extendee, Color value)
		{
			// Only do this to forms
			if (extendee is Form)
			{
				// Cast it
				Form currentForm = (Form)extendee;

				// Get the existing value
				SkinInfo skin = (SkinInfo)skins[extendee];

				// If it's null, then we need to create one
				if (skin == null)
				{
					// Create the default user interface for the shaped control
					SkinInfo ui = new SkinInfo (DesignMode, extendee);
					// The value is assigned before registration, the same as the other create
					// branches.
					ui.InactiveMouseOverTransColor = value;

					// Register the user interface
					ui.Register(extendee);

					// Add it to the list
					skins.Add (extendee, ui);
				}
				else
				{
					// Register the user interface
					if (skin.SkinnedControl == null)
					{
						skin.Register(extendee);
					}

					// Assign new value
					skin.InactiveMouseOverTransColor = value;
				}
			}
		}

		#endregion
	}

	#endregion
}
