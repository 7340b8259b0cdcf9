namespace Elrevia.Eco.Handles
{
	using System;
	using System.ComponentModel;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.Subscription;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// A handle at the root of a chain of handles: it is connected to the ecospace.
	/// </summary>
	public abstract class RootHandle : ElementHandle
	{
		private EcoSpace m_EcoSpace;
		private Type m_EcoSpaceType;
		private string m_StaticValueTypeName = "";

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EcoSpace EcoSpace
		{
			get { return m_EcoSpace; }
			set { m_EcoSpace = value; ElementChanged(); }
		}

		/// <summary>
		/// The type of ecospace the handle is meant for, so the designer knows the model.
		/// </summary>
		[DefaultValue(null)]
		public Type EcoSpaceType
		{
			get { return m_EcoSpaceType; }
			set { m_EcoSpaceType = value; }
		}

		/// <summary>
		/// The name of the model type of the value; empty if only the value tells.
		/// </summary>
		[DefaultValue("")]
		public string StaticValueTypeName
		{
			get { return m_StaticValueTypeName; }
			set { m_StaticValueTypeName = value == null ? "" : value; ElementChanged(); }
		}

		public override bool Active
		{
			get { return Enabled && m_EcoSpace != null && m_EcoSpace.Active; }
		}

		public override object GetEcoService(Type serviceType)
		{
			return m_EcoSpace == null ? null : m_EcoSpace.GetEcoService(serviceType);
		}

		/// <summary>
		/// The type StaticValueTypeName names in the ecospace's model.
		/// </summary>
		public override IClassifier StaticUmlType
		{
			get
			{
				ITypeSystemService typeSystemService = GetEcoService(typeof(ITypeSystemService)) as ITypeSystemService;
				if (typeSystemService == null || m_StaticValueTypeName.Length == 0)
					return null;
				return typeSystemService.TypeSystem.GetClassifierByName(m_StaticValueTypeName);
			}
		}
	}

	/// <summary>
	/// A root handle whose value the program sets.
	/// </summary>
	[ToolboxItem(true)]
	public class ReferenceHandle : RootHandle
	{
		private IElement m_Value;

		/// <summary>
		/// The value must be of the static type, if one is named.
		/// </summary>
		public void SetElement(IElement element)
		{
			IClassifier staticType = base.StaticUmlType;
			if (element != null && staticType != null && element.UmlType != null && !element.UmlType.EcoClassifier.ConformsTo(staticType))
				throw new InvalidOperationException(HandlesStringRes.sTypeMismatchInHandle(element.UmlType.Name, staticType.Name));
			m_Value = element;
			ElementChanged();
		}

		/// <summary>
		/// Without a named type, the type of the value.
		/// </summary>
		public override IClassifier StaticUmlType
		{
			get
			{
				IClassifier staticType = base.StaticUmlType;
				if (staticType == null && m_Value != null)
					return m_Value.UmlType;
				return staticType;
			}
		}

		protected override void DeriveAndSubscribe(ISubscriber valueChangeSubscriber, ISubscriber resubscribeSubscriber)
		{
			InternalElement = Active ? m_Value : null;
			if (InternalElement != null)
				InternalElement.SubscribeToValue(valueChangeSubscriber);
		}
	}

	/// <summary>
	/// A root handle holding a variable of the static type, which the program and bound controls
	/// set.
	/// </summary>
	[ToolboxItem(true)]
	public class VariableHandle : RootHandle
	{
		private IElement m_Variable;

		protected override void DeriveAndSubscribe(ISubscriber valueChangeSubscriber, ISubscriber resubscribeSubscriber)
		{
			if (!Active)
			{
				InternalElement = null;
				return;
			}
			if (m_Variable == null)
			{
				IVariableFactoryService factory = (IVariableFactoryService)GetEcoService(typeof(IVariableFactoryService));
				m_Variable = factory.CreateVariable(StaticUmlType);
			}
			m_Variable.SubscribeToValue(valueChangeSubscriber);
			InternalElement = m_Variable;
		}

		/// <summary>
		/// A new ecospace or type gets a new variable.
		/// </summary>
		protected override void ElementChanged()
		{
			m_Variable = null;
			base.ElementChanged();
		}
	}
}
