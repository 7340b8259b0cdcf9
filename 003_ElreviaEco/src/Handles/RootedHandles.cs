namespace Elrevia.Eco.Handles
{
	using System;
	using System.ComponentModel;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.Subscription;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// A handle whose value comes from another handle's value; it follows that handle.
	/// </summary>
	public abstract class RootedHandle : ElementHandle
	{
		private ElementHandle m_RootHandle;
		private HandleSubscriber m_RootSubscriber;

		[DefaultValue(null)]
		public ElementHandle RootHandle
		{
			get { return m_RootHandle; }
			set
			{
				for (ElementHandle handle = value; handle != null; handle = handle is RootedHandle ? ((RootedHandle)handle).RootHandle : null)
					if (handle == this)
						throw new InvalidOperationException(HandlesStringRes.sCircularReference);
				if (m_RootSubscriber != null)
					m_RootSubscriber.Kill();
				m_RootSubscriber = null;
				m_RootHandle = value;
				if (value != null)
				{
					m_RootSubscriber = new HandleSubscriber(this);
					value.SubscribeToElement(m_RootSubscriber);
				}
				ElementChanged();
			}
		}

		public override bool Active
		{
			get { return Enabled && m_RootHandle != null && m_RootHandle.Active; }
		}

		public override object GetEcoService(Type serviceType)
		{
			return m_RootHandle == null ? null : m_RootHandle.GetEcoService(serviceType);
		}

		protected IElement EffectiveRootValue()
		{
			return m_RootHandle == null ? null : m_RootHandle.Element;
		}

		protected IClassifier EffectiveRootType()
		{
			return m_RootHandle == null ? null : m_RootHandle.StaticUmlType;
		}

		protected override void Dispose(bool disposing)
		{
			if (m_RootSubscriber != null)
				m_RootSubscriber.Kill();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// The value of an OCL expression on the root handle's value, kept up to date.
	/// </summary>
	[ToolboxItem(true)]
	public class ExpressionHandle : RootedHandle, ISupportInitialize
	{
		private string m_Expression = "";

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }

		[DefaultValue("")]
		public string Expression
		{
			get { return m_Expression; }
			set { m_Expression = value == null ? "" : value; ElementChanged(); }
		}

		public override IClassifier StaticUmlType
		{
			get
			{
				IOclService oclService = GetEcoService(typeof(IOclService)) as IOclService;
				if (oclService == null)
					return null;
				return oclService.ExpressionType(m_Expression, EffectiveRootType(), false, Variables == null ? null : Variables.OclVariableCollection);
			}
		}

		protected override void DeriveAndSubscribe(ISubscriber valueChangeSubscriber, ISubscriber resubscribeSubscriber)
		{
			IOclService oclService = Active ? GetEcoService(typeof(IOclService)) as IOclService : null;
			if (oclService == null)
			{
				InternalElement = null;
				return;
			}
			InternalElement = oclService.EvaluateAndSubscribe(EffectiveRootValue(), EffectiveRootType(), EffectiveVariables(), m_Expression, valueChangeSubscriber, resubscribeSubscriber);
		}
	}

	/// <summary>
	/// The objects an OCL expression finds in the database; Execute runs it.
	/// </summary>
	[ToolboxItem(true)]
	public class OclPSHandle : RootedHandle
	{
		private string m_Expression = "";
		private int m_MaxAnswers = -1;
		private int m_Offset;
		private IObjectList m_Result;

		[DefaultValue("")]
		public string Expression
		{
			get { return m_Expression; }
			set { m_Expression = value == null ? "" : value; ElementChanged(); }
		}

		/// <summary>
		/// At most this many objects; -1 for all.
		/// </summary>
		[DefaultValue(-1)]
		public int MaxAnswers
		{
			get { return m_MaxAnswers; }
			set { m_MaxAnswers = value; }
		}

		[DefaultValue(0)]
		public int Offset
		{
			get { return m_Offset; }
			set { m_Offset = value; }
		}

		/// <summary>
		/// Fetches the objects the expression selects into the handle's list.
		/// </summary>
		public void Execute()
		{
			IOclPsService psService = (IOclPsService)GetEcoService(typeof(IOclPsService));
			m_Result = psService.Execute(EffectiveRootValue(), EffectiveVariables(), m_Expression, m_MaxAnswers, m_Offset);
			MarkSubscriptionOutOfDate();
			// Bound controls get the new rows now: callers move the grid's position straight after.
			EnsureBindingList();
		}

		public override IClassifier StaticUmlType
		{
			get
			{
				IOclPsService psService = GetEcoService(typeof(IOclPsService)) as IOclPsService;
				if (psService == null)
					return null;
				return psService.ExpressionType(m_Expression, EffectiveRootType(), false, Variables == null ? null : Variables.OclVariableCollection);
			}
		}

		/// <summary>
		/// A new expression or root drops the last result until Execute runs again.
		/// </summary>
		protected override void ElementChanged()
		{
			m_Result = null;
			base.ElementChanged();
		}

		protected override void DeriveAndSubscribe(ISubscriber valueChangeSubscriber, ISubscriber resubscribeSubscriber)
		{
			if (Active && m_Result != null)
				m_Result.SubscribeToValue(valueChangeSubscriber);
			InternalElement = Active ? m_Result : null;
		}
	}

	/// <summary>
	/// A handle on one element of the root handle's list: the one at Position.
	/// </summary>
	public abstract class AbstractCursorHandle : RootedHandle
	{
		public abstract int Position { get; set; }

		public override IClassifier StaticUmlType
		{
			get
			{
				IClassifier rootType = EffectiveRootType();
				ICollectionType collectionType = rootType as ICollectionType;
				return collectionType != null ? collectionType.ElementType : rootType;
			}
		}
	}
}
