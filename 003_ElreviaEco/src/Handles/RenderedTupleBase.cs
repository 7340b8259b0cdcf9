namespace Elrevia.Eco.Handles
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.Subscription;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// What renders tuples (a handle): the descriptor of its rows, its services and variables,
	/// and the event-derived values.
	/// </summary>
	public interface ITupleRenderingContext
	{
		RenderedTupleDescriptor Descriptor { get; }
		IEcoServiceProvider ServiceProvider { get; }
		IExternalVariableList Variables { get; }
		IElement Derive(string columnName, IElement rootElement);
		void ReverseDerive(string columnName, IElement rootElement, IElement value);
		void TupleChanged(AbstractRenderedTuple tuple);
	}

	/// <summary>
	/// What a tuple property is evaluated on: the tuple's element, services and variables.
	/// </summary>
	public interface ITuplePropertyRenderingContext
	{
		IElement Element { get; }
		IEcoServiceProvider ServiceProvider { get; }
		IExternalVariableList Variables { get; }
		void PropertyChanged(AbstractRenderedTupleProperty property);
	}

	/// <summary>
	/// A row of a handle: an element, with a property per descriptor of the handle; it describes
	/// itself by those properties, so binding finds them on the row too.
	/// </summary>
	public abstract class AbstractRenderedTuple : ITuplePropertyRenderingContext, ICustomTypeDescriptor, IElementProvider
	{
		private readonly IElement m_Element;
		private readonly ITupleRenderingContext m_Owner;
		private readonly Hashtable m_Properties = new Hashtable();

		protected AbstractRenderedTuple(IElement element, ITupleRenderingContext owner)
		{
			m_Element = element;
			m_Owner = owner;
		}

		public IElement Element
		{
			get { return m_Element; }
		}

		public IEcoServiceProvider ServiceProvider
		{
			get { return m_Owner.ServiceProvider; }
		}

		public IExternalVariableList Variables
		{
			get { return m_Owner.Variables; }
		}

		/// <summary>
		/// The property of this row that the descriptor describes, made on first use.
		/// </summary>
		public AbstractRenderedTupleProperty GetProperty(RenderedTuplePropertyDescriptor descriptor)
		{
			AbstractRenderedTupleProperty property = (AbstractRenderedTupleProperty)m_Properties[descriptor];
			if (property == null)
			{
				property = new RenderedTupleProperty(descriptor, this);
				m_Properties[descriptor] = property;
			}
			return property;
		}

		void ITuplePropertyRenderingContext.PropertyChanged(AbstractRenderedTupleProperty property)
		{
			m_Owner.TupleChanged(this);
		}

		public override string ToString()
		{
			object value = m_Element == null ? null : m_Element.AsObject;
			return value == null ? "" : value.ToString();
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			return m_Owner.Descriptor.GetProperties();
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
		{
			return m_Owner.Descriptor.GetProperties();
		}

		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}

		AttributeCollection ICustomTypeDescriptor.GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
		string ICustomTypeDescriptor.GetClassName() { return TypeDescriptor.GetClassName(this, true); }
		string ICustomTypeDescriptor.GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
		TypeConverter ICustomTypeDescriptor.GetConverter() { return TypeDescriptor.GetConverter(this, true); }
		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
		object ICustomTypeDescriptor.GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
		EventDescriptorCollection ICustomTypeDescriptor.GetEvents() { return TypeDescriptor.GetEvents(this, true); }
		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
	}

	/// <summary>
	/// A cell: the value of a descriptor's expression on the row's element, kept until a change
	/// it subscribed to arrives.
	/// </summary>
	public abstract class AbstractRenderedTupleProperty
	{
		protected readonly RenderedTuplePropertyDescriptor m_Descriptor;
		protected readonly ITuplePropertyRenderingContext m_Owner;
		protected IElement m_Value;
		private bool m_ValueValid;
		private int m_Generation;

		protected AbstractRenderedTupleProperty(RenderedTuplePropertyDescriptor descriptor, ITuplePropertyRenderingContext owner)
		{
			m_Descriptor = descriptor;
			m_Owner = owner;
		}

		public IElement Value
		{
			get
			{
				if (!m_ValueValid)
				{
					m_Generation++;
					m_ValueValid = !m_Descriptor.IsEventDerived;
					m_Value = m_Descriptor.DeriveAndSubscribe(m_Owner, new PropertySubscriber(this, m_Generation));
				}
				return m_Value;
			}
		}

		public abstract object GetValue();

		public abstract void SetValue(object value);

		private void ValueChanged()
		{
			m_ValueValid = false;
			m_Owner.PropertyChanged(this);
		}

		/// <summary>
		/// Passes changes on only while the value it was made for is current.
		/// </summary>
		private sealed class PropertySubscriber : ISubscriber
		{
			private readonly AbstractRenderedTupleProperty m_Property;
			private readonly int m_Generation;

			public PropertySubscriber(AbstractRenderedTupleProperty property, int generation)
			{
				m_Property = property;
				m_Generation = generation;
			}

			public bool IsAlive()
			{
				return m_Property.m_Generation == m_Generation;
			}

			public bool Receive(object sender, EventArgs e)
			{
				if (!IsAlive())
					return false;
				m_Property.ValueChanged();
				return true;
			}
		}
	}

	/// <summary>
	/// The properties of the rows of one type: the type's members and the columns.
	/// </summary>
	public sealed class RenderedTupleDescriptor
	{
		private readonly IStaticContext m_StaticContext;
		private PropertyDescriptorCollection m_Properties = new PropertyDescriptorCollection(null);

		public RenderedTupleDescriptor(IStaticContext staticContext)
		{
			m_StaticContext = staticContext;
		}

		public IStaticContext StaticContext
		{
			get { return m_StaticContext; }
		}

		/// <summary>
		/// The type's members visible under memberVisibility (if addDefaultProperties), then the
		/// columns; a column replaces a member of its name. Nestings and external ids have no
		/// properties of their own here.
		/// </summary>
		public void SetupProperties(ColumnCollection columns, bool addDefaultProperties, bool addDefaultNestings, bool addExternalId, MemberVisibility memberVisibility, DescriptorFactory factory, bool designMode)
		{
			ArrayList properties = new ArrayList();
			IClass umlClass = m_StaticContext.StaticUmlType as IClass;
			if (addDefaultProperties && umlClass != null)
			{
				foreach (IStructuralFeature feature in umlClass.EcoClass.AllStructuralFeatures)
				{
					if (memberVisibility == MemberVisibility.PublicOnly && feature.Visibility != VisibilityKind.Public_)
						continue;
					properties.Add(new RenderedTuplePropertyDescriptor(this, feature.Name, feature.Name, false, ""));
				}
			}
			if (columns != null)
			{
				foreach (AbstractColumn column in columns)
				{
					for (int i = properties.Count - 1; i >= 0; i--)
						if (((PropertyDescriptor)properties[i]).Name == column.Name)
							properties.RemoveAt(i);
					properties.Add(new RenderedTuplePropertyDescriptor(this, column.Name, column.Expression, column.IsEventDerived, column.TypeName));
				}
			}
			m_Properties = new PropertyDescriptorCollection((PropertyDescriptor[])properties.ToArray(typeof(PropertyDescriptor)));
		}

		public PropertyDescriptorCollection GetProperties()
		{
			return m_Properties;
		}
	}

	/// <summary>
	/// One property of the rows: an OCL expression on the row's element, or a value the handle's
	/// DeriveValue event gives.
	/// </summary>
	public sealed class RenderedTuplePropertyDescriptor : PropertyDescriptor
	{
		private readonly RenderedTupleDescriptor m_Owner;
		private readonly string m_Expression;
		private readonly bool m_IsEventDerived;
		private readonly string m_TypeName;
		private IClassifier m_UmlType;

		public RenderedTuplePropertyDescriptor(RenderedTupleDescriptor owner, string name, string expression, bool isEventDerived, string typeName) : base(name, null)
		{
			m_Owner = owner;
			m_Expression = expression;
			m_IsEventDerived = isEventDerived;
			m_TypeName = typeName;
		}

		public string Expression
		{
			get { return m_Expression; }
		}

		public bool IsEventDerived
		{
			get { return m_IsEventDerived; }
		}

		private IStaticContext StaticContext
		{
			get { return m_Owner.StaticContext; }
		}

		/// <summary>
		/// The model type of the value: the event-derived column's named type, else the
		/// expression's type on the row type. Found once.
		/// </summary>
		public IClassifier UmlType
		{
			get
			{
				if (m_UmlType != null)
					return m_UmlType;
				if (m_IsEventDerived)
					m_UmlType = StaticContext.TypeSystem == null ? null : StaticContext.TypeSystem.GetClassifierByName(m_TypeName);
				else if (StaticContext.OclTypeService != null && StaticContext.StaticUmlType != null)
					m_UmlType = StaticContext.OclTypeService.ExpressionType(m_Expression, StaticContext.StaticUmlType, false, StaticContext.VariableList);
				return m_UmlType;
			}
		}

		/// <summary>
		/// Evaluates the property for the row and subscribes to what the value depends on.
		/// </summary>
		public IElement DeriveAndSubscribe(ITuplePropertyRenderingContext owner, ISubscriber subscriber)
		{
			if (m_IsEventDerived)
			{
				ITupleRenderingContext context = owner.ServiceProvider as ITupleRenderingContext;
				return context == null ? null : context.Derive(Name, owner.Element);
			}
			IOclService oclService = owner.ServiceProvider.GetEcoService(typeof(IOclService)) as IOclService;
			if (oclService == null || owner.Element == null)
				return null;
			return oclService.EvaluateAndSubscribe(owner.Element, owner.Variables, m_Expression, subscriber, subscriber);
		}

		/// <summary>
		/// Hands a value written to an event-derived property to the handle's ReverseDeriveValue
		/// event.
		/// </summary>
		public void ReverseDerive(IEcoServiceProvider serviceProvider, IElement element, object value)
		{
			ITupleRenderingContext context = serviceProvider as ITupleRenderingContext;
			IVariableFactoryService factory = serviceProvider.GetEcoService(typeof(IVariableFactoryService)) as IVariableFactoryService;
			if (context != null && factory != null)
				context.ReverseDerive(Name, element, factory.CreateConstant(value));
		}

		public override Type ComponentType
		{
			get { return typeof(AbstractRenderedTuple); }
		}

		public override bool IsReadOnly
		{
			get
			{
				if (m_IsEventDerived)
					return false;
				if (StaticContext.OclTypeService == null || StaticContext.StaticUmlType == null)
					return true;
				return StaticContext.OclTypeService.ExpressionIsReadOnly(m_Expression, StaticContext.StaticUmlType, false, StaticContext.VariableList);
			}
		}

		/// <summary>
		/// A list shows as its count; other values as their .NET type.
		/// </summary>
		public override Type PropertyType
		{
			get
			{
				IClassifier type = UmlType;
				if (type is ICollectionType)
					return typeof(int);
				if (type == null || type.ObjectType == null)
					return typeof(object);
				return type.ObjectType;
			}
		}

		public override object GetValue(object component)
		{
			return ((AbstractRenderedTuple)component).GetProperty(this).GetValue();
		}

		public override void SetValue(object component, object value)
		{
			((AbstractRenderedTuple)component).GetProperty(this).SetValue(value);
			OnValueChanged(component, EventArgs.Empty);
		}

		public override bool CanResetValue(object component)
		{
			return false;
		}

		public override void ResetValue(object component)
		{
		}

		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}
	}
}
