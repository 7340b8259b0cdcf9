namespace Elrevia.Eco.ModelValidation
{
	using System.Collections;
	using Elrevia.Eco.Persistence.Configuration;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.UmlRt;

	public enum ValidationSeverity
	{
		Error,
		Warning,
		Hint
	}

	/// <summary>
	/// One finding of a model validator: how severe it is, its message and the element it is
	/// about.
	/// </summary>
	public sealed class ValidationEntry
	{
		private readonly ValidationSeverity m_Severity;
		private readonly string m_Message;
		private readonly IModelElement m_Element;

		public ValidationEntry(ValidationSeverity severity, string message, IModelElement element)
		{
			m_Severity = severity;
			m_Message = message;
			m_Element = element;
		}

		public ValidationSeverity Severity
		{
			get { return m_Severity; }
		}

		public string Message
		{
			get { return m_Message; }
		}

		public IModelElement Element
		{
			get { return m_Element; }
		}
	}

	/// <summary>
	/// The findings of the model validators, in the order they were found.
	/// </summary>
	public sealed class ValidationReport : IEnumerable
	{
		private readonly ArrayList m_Entries = new ArrayList();

		public int Count
		{
			get { return m_Entries.Count; }
		}

		public void AddError(string message, IModelElement element)
		{
			m_Entries.Add(new ValidationEntry(ValidationSeverity.Error, message, element));
		}

		public void AddWarning(string message, IModelElement element)
		{
			m_Entries.Add(new ValidationEntry(ValidationSeverity.Warning, message, element));
		}

		public void AddHint(string message, IModelElement element)
		{
			m_Entries.Add(new ValidationEntry(ValidationSeverity.Hint, message, element));
		}

		public IEnumerator GetEnumerator()
		{
			return m_Entries.GetEnumerator();
		}
	}

	/// <summary>
	/// What the model validators work with: the report they add to, the database config (null
	/// when the model is not checked against a database) and the services that type expressions.
	/// </summary>
	public sealed class ValidationArgs
	{
		private readonly ValidationReport m_Report = new ValidationReport();
		private SqlDatabaseConfig m_DatabaseConfig;
		private IOclTypeService m_OclTypeService;
		private IActionLanguageTypeService m_ActionLanguageTypeService;
		private IVariableFactoryService m_VariableFactoryService;

		public ValidationReport Report
		{
			get { return m_Report; }
		}

		public SqlDatabaseConfig DatabaseConfig
		{
			get { return m_DatabaseConfig; }
			set { m_DatabaseConfig = value; }
		}

		public IOclTypeService OclTypeService
		{
			get { return m_OclTypeService; }
			set { m_OclTypeService = value; }
		}

		public IActionLanguageTypeService ActionLanguageTypeService
		{
			get { return m_ActionLanguageTypeService; }
			set { m_ActionLanguageTypeService = value; }
		}

		public IVariableFactoryService VariableFactoryService
		{
			get { return m_VariableFactoryService; }
			set { m_VariableFactoryService = value; }
		}
	}
}
