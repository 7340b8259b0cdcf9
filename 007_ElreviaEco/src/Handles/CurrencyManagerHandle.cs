/*
 * Exposes the element at a Windows Forms CurrencyManager's current position as the element of this
 * handle. The manager is looked up through the BindingContext of an assigned control, keyed by
 * RootHandle. The lookup happens lazily when CurrencyManager is first read. PositionChanged and
 * ItemChanged are then handled by marking the base subscription out of date, and
 * DeriveAndSubscribe picks the root collection's item at Position. The static CurrentElement
 * helpers resolve the same kind of current element for any bound control.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Threading;
using System.Windows.Forms;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.WinForm;

namespace Elrevia.Eco.Handles
{
	[ToolboxItem(true), DesignerAttribute("Elrevia.Eco.Handles.Design.CurrencyManagerHandleDesigner, Elrevia.Eco.Handles.Design", typeof(IDesigner)), ToolboxItemFilter("System.Windows.Forms"), ToolboxBitmap(typeof(CurrencyManagerHandle), "Elrevia.Eco.Handles.CurrencyManagerHandle.bmp")]
	public sealed class CurrencyManagerHandle : AbstractCursorHandle
	{
		/// <summary>
		/// Control whose BindingContext supplies the currency manager; while it is null, looking
		/// the manager up throws InvalidOperationException.
		/// </summary>
		private Control bindingContext;

		private EventHandler e_BindingContextChanged;

		/// <summary>
		/// Cached manager that currently has this handle's two event handlers attached; null before
		/// the first successful lookup and after Dispose.
		/// </summary>
		private CurrencyManager m_currencyManager;
		public event EventHandler BindingContextChanged
		{
			// CompareExchange stores the combined delegate only if the field still holds the
			// snapshot; otherwise it returns the newer value and the loop combines again, so
			// concurrent subscriptions are not lost.
			add
			{
				EventHandler eventHandler;
				EventHandler eventHandler2 = this.e_BindingContextChanged;
				do
				{
					eventHandler = eventHandler2;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler, value);
					eventHandler2 = Interlocked.CompareExchange<EventHandler>(ref this.e_BindingContextChanged, value2, eventHandler);
				}
				while ((object)eventHandler2 != (object)eventHandler);
			}
			// Same retry loop as add, removing the handler from whatever delegate is current.
			remove
			{
				EventHandler eventHandler;
				EventHandler eventHandler2 = this.e_BindingContextChanged;
				do
				{
					eventHandler = eventHandler2;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler, value);
					eventHandler2 = Interlocked.CompareExchange<EventHandler>(ref this.e_BindingContextChanged, value2, eventHandler);
				}
				while ((object)eventHandler2 != (object)eventHandler);
			}
		}
		private void OnBindingContextChanged()
		{
			if (this.e_BindingContextChanged != null)
			{
				this.e_BindingContextChanged(this, EventArgs.Empty);
			}
		}
		[Elrevia.Eco.Globalization.LocalizableDescription(typeof(Elrevia.Eco.Windows.Forms.FormsStringRes), "sBindingContextControl"), Elrevia.Eco.Globalization.LocalizableCategory(typeof(Elrevia.Eco.Windows.Forms.FormsStringRes), "sCategoryConnections"), DefaultValue((string)null)]
		public Control BindingContext
		{
			get
			{
				return this.bindingContext;
			}
			set
			{
				// The event is raised before ElementChanged, so listeners see the new control
				// first.
				this.bindingContext = value;
				this.OnBindingContextChanged();
				this.ElementChanged();
			}
		}
		/// <summary>
		/// A null control yields null instead of throwing; the handle is the one connected to the
		/// control.
		/// </summary>
		public static IElement CurrentElement(Control control)
		{
			if (control == null)
			{
				return null;
			}
			ElementHandle elementHandle = EcoWinFormHelper.ConnectedHandle(control);
			return CurrencyManagerHandle.CurrentElement(elementHandle, control);
		}
		/// <summary>
		/// For a collection the position must lie in [0, Count): with Count 3, Position 2 returns
		/// the third item and Position 3 returns null. A single element is returned only at
		/// position 0.
		/// </summary>
		public static IElement CurrentElement(ElementHandle handle, Control control)
		{
			if (handle == null)
			{
				throw new ArgumentNullException("handle");
			}
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			// The cast yields null when the binding context supplies a manager of another kind,
			// which leads to the ArgumentException.
			CurrencyManager currencyManager = control.BindingContext[handle] as CurrencyManager;
			if (currencyManager == null)
			{
				throw new ArgumentException(Elrevia.Eco.Windows.Forms.FormsStringRes.sCannotFindBindingContext);
			}
			IElement element = handle.Element;
			if (element is IElementCollection)
			{
				IElementCollection elementCollection = handle.Element as IElementCollection;
				if (currencyManager.Position >= 0 && currencyManager.Position < elementCollection.Count)
				{
					return elementCollection[currencyManager.Position];
				}
				return null;
			}
			else
			{
				if (currencyManager.Position == 0)
				{
					return element;
				}
				return null;
			}
		}
		/// <summary>
		/// The finally block runs even when the throw fires: the new manager stays null, so the old
		/// manager's handlers are detached and the cache is cleared before the exception
		/// propagates.
		/// </summary>
		private void FindAndListenToCurrencyManager()
		{
			CurrencyManager currencyManager = this.m_currencyManager;
			CurrencyManager currencyManager2 = null;
			try
			{
				if (this.bindingContext == null)
				{
					throw new InvalidOperationException(Elrevia.Eco.Windows.Forms.FormsStringRes.sCannotFindBindingContext);
				}
				if (base.RootHandle != null && this.bindingContext.BindingContext != null)
				{
					currencyManager2 = (this.bindingContext.BindingContext[base.RootHandle] as CurrencyManager);
				}
			}
			finally
			{
				if (currencyManager != currencyManager2)
				{
					// Fresh delegate instances still remove the earlier ones, because delegates
					// compare equal by target and method.
					EventHandler value = new EventHandler(this.PositionChanged);
					ItemChangedEventHandler value2 = new ItemChangedEventHandler(this.ItemChanged);
					if (currencyManager != null)
					{
						currencyManager.PositionChanged -= value;
						currencyManager.ItemChanged -= value2;
					}
					if (currencyManager2 != null)
					{
						currencyManager2.PositionChanged += value;
						currencyManager2.ItemChanged += value2;
					}
					this.m_currencyManager = currencyManager2;
				}
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CurrencyManager CurrencyManager
		{
			get
			{
				// A lookup that finds nothing leaves the cache null, so it is retried on every
				// read.
				if (this.m_currencyManager == null)
				{
					this.FindAndListenToCurrencyManager();
				}
				return this.m_currencyManager;
			}
		}
		/// <summary>
		/// Any position move invalidates the derived element so it can be recomputed at the new
		/// position.
		/// </summary>
		private void PositionChanged(object sender, EventArgs e)
		{
			base.MarkSubscriptionOutOfDate();
		}
		/// <summary>
		/// Item edits also invalidate the derived element.
		/// </summary>
		private void ItemChanged(object sender, ItemChangedEventArgs e)
		{
			base.MarkSubscriptionOutOfDate();
		}
		public CurrencyManagerHandle()
		{
		}
		protected override void Dispose(bool disposing)
		{
			// The finally block ensures the base is disposed even if detaching the handlers
			// throws.
			try
			{
				if (this.m_currencyManager != null)
				{
					this.m_currencyManager.PositionChanged -= new EventHandler(this.PositionChanged);
					this.m_currencyManager.ItemChanged -= new ItemChangedEventHandler(this.ItemChanged);
					this.m_currencyManager = null;
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override int Position
		{
			get
			{
				// Outside design mode this reads CurrencyManager, which throws while no
				// BindingContext control is set; otherwise -1 means no position.
				if (!base.DesignMode && this.CurrencyManager != null)
				{
					return this.CurrencyManager.Position;
				}
				return -1;
			}
			set
			{
				if (!base.DesignMode && this.CurrencyManager != null)
				{
					this.CurrencyManager.Position = value;
				}
			}
		}
		protected override void DeriveAndSubscribe(ISubscriber valueChangeSubscriber, ISubscriber resubscribeSubscriber)
		{
			// An inactive handle clears its element and skips subscribing.
			if (!this.Active)
			{
				base.InternalElement = null;
				return;
			}
			IElement value = base.EffectiveRootValue();
			IOclService ecoService = (IOclService)this.GetEcoService(typeof(IOclService));
			if (ecoService != null)
			{
				ecoService.EvaluateAndSubscribe(value, this.EffectiveVariables(), "", valueChangeSubscriber, resubscribeSubscriber);
			}
			// With a root collection of 5 items and Position 2, the element becomes item 2; with
			// only 2 items, it becomes null.
			if (value != null && this.Position != -1)
			{
				IElementCollection asCollection = base.RootHandle.Element.GetAsCollection();
				if (asCollection.Count > this.CurrencyManager.Position)
				{
					base.InternalElement = base.RootHandle.Element.GetAsCollection()[this.Position];
					return;
				}
				base.InternalElement = null;
				return;
			}
			else
			{
				base.InternalElement = null;
				return;
			}
		}
	}
}
