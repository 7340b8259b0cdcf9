/*
 * Adds designer-visible RolledUp and RollupEnabled properties to any Form, and collapses a form to
 * a minimal height or restores it. FormRollup keeps one RollupData per form in a Hashtable,
 * created lazily by either setter. RollupData.Register hooks the form's Closed and Resize events,
 * installs a mouse hook on the current thread, and appends a system-menu item with a message
 * filter. A caption double-click caught by the hook, or the menu command caught by
 * PreFilterMessage, toggles RollUp/RollDown, which update the menu text and raise the host's
 * RollUp or RollDown event. Closing the form runs Deregister, which undoes those steps.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace BriviNix.ElementsEx {
	[ToolboxItem(true), ProvideProperty("RolledUp", typeof(System.Windows.Forms.Form)), ToolboxBitmap(typeof(Bitmaps.Utilities), "FormRollup.bmp"), ProvideProperty("RollupEnabled", typeof(System.Windows.Forms.Form))]
	public class FormRollup : ExBaseComponent, System.ComponentModel.IExtenderProvider {
		/// <summary>
		/// The Synchronized add and remove accessors serialize subscriptions on this component
		/// instance.
		/// </summary>
		private event EventHandler rollUpHandlers;public event EventHandler RollUp { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			  add { rollUpHandlers += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			  remove { rollUpHandlers -= value; } }
    	/// <summary>
    	/// Maps each extended Form to its RollupData; entries are created by SetRolledUp or
    	/// SetRollupEnabled.
    	/// </summary>
    	private System.Collections.Hashtable formRollups = new System.Collections.Hashtable();
		public FormRollup() {}
		/// <summary>
		/// Adding to the container makes the designer's container own and dispose this component.
		/// </summary>
		public FormRollup(System.ComponentModel.IContainer container) {
			container.Add(this);
		}
		private event EventHandler rollDownHandlers;public event EventHandler RollDown { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			  add { rollDownHandlers += value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			  remove { rollDownHandlers -= value; } }

		/// <summary>
		/// Handlers run in subscription order with one shared EventArgs; if one throws, the rest
		/// are not called.
		/// </summary>
		public void OnRollUp() {
			if(rollUpHandlers != null) {
				EventArgs e = new EventArgs();
				foreach(EventHandler handler in rollUpHandlers.GetInvocationList()) {
					handler(this, e);
				}
			}
		}

		public void OnRollDown() {
			if(rollDownHandlers != null) {
				EventArgs e = new EventArgs();
				foreach(EventHandler handler in rollDownHandlers.GetInvocationList()) {
					handler(this, e);
				}
			}
		}

		#region IExtenderProvider Members

		/// <summary>
		/// Limits the extender properties to Form instances, so the designer shows RolledUp and
		/// RollupEnabled only on forms.
		/// </summary>
		public bool CanExtend(object extendee) {			
			return extendee is Form;
		}

		[Description("Rolls the form up and down."), Category("Roll Up")]
		public bool GetRolledUp(Control extendee) {
			// No entry means neither setter has run for this form yet, so it reports not rolled
			// up.
			RollupData data = (RollupData) formRollups[extendee];
			if(data == null) return false;
			return data.RolledUp;
		}

		[Description("Rolls the form up and down."), Category("Roll Up")]
		public void SetRolledUp(Control extendee, bool value) {
			if(extendee is Form) {
				Form form = (Form) extendee;
				RollupData data = (RollupData) formRollups[extendee];
				// RolledUp is assigned before ConnectedForm, so its setter's RollDown call returns
				// at once on the null form; Register runs last because it needs ConnectedForm and
				// re-reads the height.
				if(data == null) {
					data = new RollupData(this);
					data.OldFormHeight = form.Height;
					data.RolledUp = false;
					data.ConnectedForm = form;
					data.Enabled = true;
					data.Register();
					formRollups[extendee] = data;
				}
				// Only a change of state does anything: asking to roll up a form that is already
				// rolled up, or any request while disabled, is a no-op.
				if(value && !data.RolledUp && data.Enabled) {
					data.RollUp();
					formRollups[extendee] = data; //update hashtable
				} else if(!value && data.RolledUp && data.Enabled) {
					data.RollDown();
					formRollups[extendee] = data; //update hashtable
				}
			}
		}

		[Description("Determines if the form can be rolled up."), Category("Roll Up")]
		public bool GetRollupEnabled(Control extendee) {
			RollupData data = (RollupData) formRollups[extendee];
			// Defaults to true when no entry exists, the same initial value a new RollupData gets.
			if(data == null) return true;
			return data.Enabled;
		}

		[Description("Determines if the form can be rolled up."), Category("Roll Up")]
		public void SetRollupEnabled(Control extendee, bool value) {
			if(extendee is Form) {
				Form form = (Form) extendee;
				RollupData data = (RollupData) formRollups[extendee];
				if(data == null) {
					data = new RollupData(this);
					data.OldFormHeight = form.Height;
					data.RolledUp = false;
					data.ConnectedForm = form;
					data.Enabled = true;
					data.Register();
					formRollups[extendee] = data;
				}
				// The Enabled setter also regrays or enables the system-menu item and refreshes
				// its text.
				data.Enabled = value;
				formRollups[extendee] = data; //update
			}
		}
		#endregion
		/// <summary>
		/// Holds the state for one form and installs the Win32 pieces (mouse hook, system-menu
		/// item, message filter) that let the user toggle roll-up.
		/// </summary>
		public class RollupData : IMessageFilter {
			[DllImport("kernel32")]
			public static extern int GetCurrentThreadId ();
			[DllImport("user32",CharSet=CharSet.Auto,CallingConvention=CallingConvention.StdCall)]
			public static extern IntPtr SetWindowsHookEx(int idHook, HookProcDelegate lpfn, IntPtr hmod, int dwThreadId);

			[DllImport("user32",CharSet=CharSet.Auto,CallingConvention=CallingConvention.StdCall)]
			public static extern bool UnhookWindowsHookEx(IntPtr hhk);
            
			[DllImport("user32",CallingConvention=CallingConvention.StdCall)]
			public static extern int CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

			[DllImport("user32",CallingConvention=CallingConvention.StdCall)]
			public static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
    
			[DllImport("user32.dll")]
			protected static extern bool AppendMenu(IntPtr hMenu, int wFlags, int wIDNewItem, string lpNewItem);
			[DllImport("user32.dll")]
			protected static extern bool ModifyMenu(IntPtr hMenu, int uPosition, int UFlags, int uIDNewItem, string lpNewItem);
			[DllImport("user32.dll")]
			protected static extern bool DeleteMenu(IntPtr hMenu, int uPosition, int uFlags);			
    
			public delegate int HookProcDelegate(int nCode, IntPtr wParam, IntPtr lParam);
    
			public enum WindowsMessage {
				WM_SIZE =						0x0005,		
				WM_NCLBUTTONDBLCLK =			0x00A3,
				WM_SYSCOMMAND =					0x0112,
			};
			/// <summary>
			/// Filled by Marshal.PtrToStructure from the hook's lParam, so the private field order
			/// sets the layout; the nested enum adds no fields.
			/// </summary>
			public struct MouseHookStruct {
			/// <summary>
			/// Hit-test codes; only HTCAPTION and HTNOWHERE are used in this file.
			/// </summary>
			public enum MousePositionCode {
				HTERROR =						-2,
				HTTRANSPARENT =					-1,
				HTNOWHERE =						0,
				HTCLIENT =						1,
				HTCAPTION =						2,
				HTSYSMENU =						3,
				HTGROWBOX =						4,
				HTMENU =						5,
				HTHSCROLL =						6,
				HTVSCROLL =						7,
				HTMINBUTTON =					8,
				HTMAXBUTTON =					9,
				HTLEFT =						10,
				HTRIGHT =						11,
				HTTOP =							12,
				HTTOPLEFT =						13,
				HTTOPRIGHT =					14,
				HTBOTTOM =						15,
				HTBOTTOMLEFT =					16,
				HTBOTTOMRIGHT =					17,
				HTBORDER =						18,
				HTOBJECT =						19,
				HTCLOSE =						20,
				HTHELP =						21,
			};
				private int _X;
				private int _Y;
				private IntPtr _Hwnd;
				private short _HitTestCode;
				private IntPtr _ExtraInfo;
				public int X {get{return _X;} set{_X = value;}}
				public int Y {get{return _Y;} set{_Y = value;}}
				public IntPtr Hwnd {get{return _Hwnd;} set{_Hwnd = value;}}
				public MousePositionCode HitTestCode  {get{return (MousePositionCode)_HitTestCode;} set{_HitTestCode = (short) value;}}
				public IntPtr ExtraInfo {get{return _ExtraInfo;}}
			};
			protected const int MF_SEPARATOR =				0x00000800;
			protected const int MF_STRING =					0x00000000;
			protected const int MF_BYCOMMAND  =				0x00000000;
			protected const int MF_enabled =					0x00000000;
			protected const int MF_GRAYED =					0x00000001;

			/// <summary>
			/// PreFilterMessage masks the command's wParam with 0xFFF0, so this id's low four bits
			/// must be zero; 0x1000 passes unchanged.
			/// </summary>
			protected const int IDM_ROLLUP    =				0x00001000;
			/// <summary>
			/// Gives the separator its own id, 0x1010, so DeregisterSystemMenu can delete it by
			/// command.
			/// </summary>
			protected const int IDM_ROLLUPSEP =				IDM_ROLLUP+16;
            
			FormRollup Host = null;

			private Form _connectedForm = null;
			private bool _rolledUp = false;
			private bool _enabled = true;
			private int _oldFormHeight = 0;
			private bool _registered = false;
			/// <summary>
			/// The handler delegates are kept so Deregister unsubscribes the same instances it
			/// subscribed.
			/// </summary>
			private EventHandler formClosedHandler = null;
			private EventHandler formResizeHandler = null;
			private bool inRollUp = false;
			IntPtr mouseHookID = IntPtr.Zero;
			/// <summary>
			/// Keeps the delegate handed to native code referenced, so the garbage collector does
			/// not collect it while the hook is installed.
			/// </summary>
			HookProcDelegate hookMouseProcHandler = null;
			bool hooked = false;
			/// <summary>
			/// Remembers that the form was maximized before rolling up, so RollDown can maximize it
			/// again instead of restoring a height.
			/// </summary>
			FormWindowState formState = FormWindowState.Normal;
			public RollupData(FormRollup host) {Host = host;}
			public Form ConnectedForm {
				get {return _connectedForm;}
				set {_connectedForm = value;}
			}
			public bool RolledUp {
				get {return _rolledUp;}
				// Routes through RollUp/RollDown, so the menu text and host events stay in step
				// with the flag.
				set {
					if(value) RollUp();
					else RollDown();
				}
			}

			public bool Enabled {
				get {
					return _enabled;
				}
				set {
					_enabled = value;
					ChangeSystemMenuItemText(RolledUp ? "Roll Down" : "Roll Up");
				}
			}

			public int OldFormHeight {
				get {return _oldFormHeight;}
				set {_oldFormHeight = value;}
			}
			protected void RegisterHook() {

				hookMouseProcHandler = new HookProcDelegate(InterceptMouseProc);
				// The hook covers only the current thread (no module handle, current thread id),
				// which is the UI thread that called Register.
				mouseHookID = SetWindowsHookEx(7, hookMouseProcHandler, IntPtr.Zero, GetCurrentThreadId());
				hooked = true;
			}

			protected void DeregisterHook() {
				if(!hooked) return;
				// UnhookWindowsHookEx runs only if a delegate was created by RegisterHook.
				if(hookMouseProcHandler != null) UnhookWindowsHookEx(mouseHookID);
				hooked = false;
			}
			/// <summary>
			/// Each guard passes the event on through CallNextHookEx; only a double-click on the
			/// connected form's caption is consumed.
			/// </summary>
			public int InterceptMouseProc(int nCode, IntPtr wParam, IntPtr lParam) {
				if(ConnectedForm == null) {
                    return CallNextHookEx(mouseHookID, nCode, wParam, lParam);
				}
				if(!Enabled || !_registered) {
                    return CallNextHookEx(mouseHookID, nCode, wParam, lParam);
				}
				if(lParam == IntPtr.Zero) {
                    return CallNextHookEx(mouseHookID, nCode, wParam, lParam);
				}
                if(!ConnectedForm.IsHandleCreated) return CallNextHookEx(mouseHookID, nCode, wParam, lParam);
				IntPtr intptr = lParam;
				MouseHookStruct hookStr = (MouseHookStruct) Marshal.PtrToStructure(intptr, typeof(MouseHookStruct));
				if(ConnectedForm.Handle != hookStr.Hwnd) {
                    return CallNextHookEx(mouseHookID, nCode, wParam, lParam);
				}
                    
                // Returning a nonzero value stops the double-click from reaching the window, so
                // the form toggles roll-up instead of running the default caption double-click
                // action.
                if(wParam.ToInt32() == (int) WindowsMessage.WM_NCLBUTTONDBLCLK && hookStr.HitTestCode == MouseHookStruct.MousePositionCode.HTCAPTION) {
					hookStr.HitTestCode = MouseHookStruct.MousePositionCode.HTNOWHERE;
					if(RolledUp) RollDown();
					else RollUp();
					return 1;//remove
				}
					return CallNextHookEx(mouseHookID, nCode, wParam, lParam);
			}

			

			protected void RegisterSystemMenu() {
				if(ConnectedForm == null) return;
				// With bRevert false, GetSystemMenu returns the window's own system menu, which
				// can be modified.
				IntPtr hMenu = GetSystemMenu(ConnectedForm.Handle, false);
				AppendMenu(hMenu, MF_SEPARATOR, IDM_ROLLUPSEP, string.Empty);
				// The item starts grayed when roll-up is disabled, and its text depends on the
				// current state.
				AppendMenu(hMenu, Enabled ? MF_enabled : MF_GRAYED, IDM_ROLLUP, RolledUp ? "Roll Down" : "Roll Up");
				// The message filter lets PreFilterMessage see the WM_SYSCOMMAND sent when the
				// item is clicked.
				Application.AddMessageFilter(this);
			}
			protected void DeregisterSystemMenu() {
				if(ConnectedForm == null) return;
				Application.RemoveMessageFilter(this);
				IntPtr hMenu = GetSystemMenu(ConnectedForm.Handle, false);
				DeleteMenu(hMenu, IDM_ROLLUP, MF_BYCOMMAND);
				DeleteMenu(hMenu, IDM_ROLLUPSEP, MF_BYCOMMAND);
			}

			protected void ChangeSystemMenuItemText(string newText) {
				if(ConnectedForm == null) return;
				IntPtr hMenu = GetSystemMenu(ConnectedForm.Handle, false);
				// The flags are 0 or MF_GRAYED (1); MF_BYCOMMAND is also 0, so IDM_ROLLUP is read
				// as a command id, not a position.
				ModifyMenu(hMenu, IDM_ROLLUP, Enabled ? FormRollup.RollupData.MF_enabled : FormRollup.RollupData.MF_GRAYED, IDM_ROLLUP, newText);
			}

			

			/// <summary>
			/// The two guards make repeated calls harmless; the window state and height are
			/// captured before the hooks start.
			/// </summary>
			public void Register() {
				if(ConnectedForm == null) return;
				if(_registered) return;
				formState = _connectedForm.WindowState;
				OldFormHeight = ConnectedForm.Height;
				formClosedHandler = new EventHandler(FormClosed);
				_connectedForm.Closed += formClosedHandler;
				formResizeHandler = new EventHandler(FormResize);
				_connectedForm.Resize += formResizeHandler;
				RegisterHook();
				RegisterSystemMenu();
				_registered = true;
			}
			/// <summary>
			/// Undoes Register's steps and clears _registered so Register can run again.
			/// </summary>
			public void Deregister() {
				if(ConnectedForm == null) return;
				if(!_registered) return;
					
				DeregisterHook();
				DeregisterSystemMenu();
				_connectedForm.Closed -= formClosedHandler;
				_connectedForm.Resize -= formResizeHandler;
				_registered = false;
			}

			/// <summary>
			/// When formState is Maximized, the form is maximized again and the method returns
			/// before the menu text, _rolledUp and the RollDown event are changed.
			/// </summary>
			public void RollDown() {
				if(ConnectedForm == null) return;
				if(!RolledUp || !Enabled) return;
				bool oldInRollUp = inRollUp;
				inRollUp = true;
				try {
					if(formState == FormWindowState.Maximized) {
						_connectedForm.WindowState = FormWindowState.Maximized;
						return;
					}
					// Restores the height saved by RollUp.
					ConnectedForm.Height = OldFormHeight;
					ChangeSystemMenuItemText("Roll Up");
					_rolledUp = false;
					if(Host != null) Host.OnRollDown();
				} finally {
					inRollUp = oldInRollUp;
				}
			}
			public void RollUp() {
				if(ConnectedForm == null) return;
				if(RolledUp || !Enabled) return;
				bool oldInRollUp = inRollUp;
				inRollUp = true;
				try {
					// A maximized form is first made Normal but keeps its maximized width, left
					// and top, e.g. a 1920-wide form at (0,0) stays 1920 wide at (0,0); formState
					// is set afterwards so RollDown will maximize it again.
					if(_connectedForm.WindowState == FormWindowState.Maximized) {
						int old_width = ConnectedForm.Width;
						int old_top = ConnectedForm.Top;
						int old_left = ConnectedForm.Left;
						_connectedForm.WindowState = FormWindowState.Normal;
						ConnectedForm.Width = old_width;
						ConnectedForm.Left = old_left;
						ConnectedForm.Top = old_top;
						formState = FormWindowState.Maximized;
					}
					// The current height is saved before collapsing so RollDown can restore it.
					OldFormHeight = ConnectedForm.Height;
					ConnectedForm.Height = 0;
					ChangeSystemMenuItemText("Roll Down");
					_rolledUp = true;
					if(Host != null) Host.OnRollUp();
				} finally {
					inRollUp = oldInRollUp;
				}
			}

			protected void FormClosed(object sender, EventArgs e) {
				Deregister();
			}
			/// <summary>
			/// The Height=0 assignment in RollUp raises Resize before _rolledUp is set to true, so
			/// this Normal branch does not undo the roll-up. A later restore to Normal, or
			/// RollDown's own height change, clears the flag.
			/// </summary>
			protected void  FormResize(object sender, EventArgs e) {
				if(_connectedForm.WindowState == FormWindowState.Maximized) formState = FormWindowState.Maximized;
				else if(_connectedForm.WindowState == FormWindowState.Minimized) formState = FormWindowState.Minimized;
				else if(_connectedForm.WindowState == FormWindowState.Normal) {
					if(RolledUp)  _rolledUp = false;
					formState = FormWindowState.Normal;
				}
			}


			/// <summary>
			/// Only messages addressed to the connected form's handle are considered; returning
			/// true removes the system-menu command so it gets no default handling.
			/// </summary>
			public bool PreFilterMessage(ref Message m) {
				if(ConnectedForm == null) return false;
				if(!ConnectedForm.IsHandleCreated || m.HWnd != ConnectedForm.Handle) return false;
				// roll up on the system menu click
				if(m.Msg == (int) FormRollup.RollupData.WindowsMessage.WM_SYSCOMMAND) 
					if((m.WParam.ToInt32() & 0xFFF0) == IDM_ROLLUP ) {
						if(RolledUp) RollDown();
						else RollUp();
						return true;
					}
				return false;
			}
		}
	}
}
