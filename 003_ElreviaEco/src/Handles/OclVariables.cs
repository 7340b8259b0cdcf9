namespace Elrevia.Eco.Handles
{
	using System.Collections;
	using System.ComponentModel;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Subscription;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// An OCL variable whose value is the element of a handle.
	/// </summary>
	public class OclVariable : IExternalVariable
	{
		private string m_VariableName;
		private ElementHandle m_ElementHandle;

		public OclVariable()
		{
		}

		public OclVariable(string variableName, ElementHandle elementHandle)
		{
			VariableName = variableName;
			m_ElementHandle = elementHandle;
		}

		public string VariableName
		{
			get { return m_VariableName; }
			set
			{
				NameValidator.AssertNameIsValid(value);
				m_VariableName = value;
			}
		}

		public ElementHandle ElementHandle
		{
			get { return m_ElementHandle; }
			set { m_ElementHandle = value; }
		}

		string IExternalVariable.Name
		{
			get { return m_VariableName; }
		}

		IClassifier IExternalVariable.StaticUmlType
		{
			get { return m_ElementHandle == null ? null : m_ElementHandle.StaticUmlType; }
		}

		IElement IExternalVariable.Element
		{
			get { return m_ElementHandle == null ? null : m_ElementHandle.Element; }
		}

		/// <summary>
		/// The subscriber hears of a new value of the handle and of a change to the value itself.
		/// </summary>
		void IExternalVariable.Subscribe(ISubscriber subscriber)
		{
			if (m_ElementHandle == null)
				return;
			m_ElementHandle.SubscribeToElement(subscriber);
			IElement element = m_ElementHandle.Element;
			if (element != null)
				element.SubscribeToValue(subscriber);
		}
	}

	/// <summary>
	/// The variables of an OclVariables component, as the variable list expressions are evaluated
	/// with.
	/// </summary>
	public sealed class OclVariableCollection : CollectionBase, IExternalVariableList
	{
		public OclVariable this[int index]
		{
			get { return (OclVariable)List[index]; }
		}

		public int Add(OclVariable variable)
		{
			return List.Add(variable);
		}

		public void AddRange(OclVariable[] variables)
		{
			foreach (OclVariable variable in variables)
				Add(variable);
		}

		protected override void OnValidate(object value)
		{
			string name = ((OclVariable)value).VariableName;
			foreach (OclVariable variable in List)
				if (variable != value && variable.VariableName == name)
					throw new System.InvalidOperationException(HandlesStringRes.sNameNotUnique(name));
		}

		IExternalVariable IExternalVariableList.this[int index]
		{
			get { return this[index]; }
		}

		IExternalVariable IExternalVariableList.this[string name]
		{
			get
			{
				foreach (OclVariable variable in List)
					if (variable.VariableName == name)
						return variable;
				return null;
			}
		}

		public void Subscribe(ISubscriber subscriber)
		{
			foreach (IExternalVariable variable in List)
				variable.Subscribe(subscriber);
		}
	}

	/// <summary>
	/// A component holding the variables that handles' expressions may use.
	/// </summary>
	[ToolboxItem(true)]
	public class OclVariables : Component
	{
		private readonly OclVariableCollection m_OclVariableCollection = new OclVariableCollection();

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OclVariableCollection OclVariableCollection
		{
			get { return m_OclVariableCollection; }
		}
	}
}
