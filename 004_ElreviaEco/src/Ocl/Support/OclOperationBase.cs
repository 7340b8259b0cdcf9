namespace Elrevia.Eco.Ocl.Support
{
	using System;

	/// <summary>
	/// Base of the OCL operations: a subclass declares its name, parameter and result types in
	/// Init, which runs when the operation is installed, and computes its result in Evaluate.
	/// Operations are called with dot notation unless they are infix operators.
	/// </summary>
	public abstract class OclOperationBase : IOclOperation
	{
		private IOclOperationSupport m_Support;
		private string m_Name;
		private IOclType[] m_FormalParameters = new IOclType[0];
		private IOclType m_ResultType;
		private OclResultTypeDeduceMethod m_DeduceMethod = OclResultTypeDeduceMethod.ExplicitType;
		private int m_RepeatParameters;
		private bool m_IsInfix;
		private bool m_ModifiesSource;
		private bool m_ArgsNeedCommonType;
		private bool m_IsTypeOperation;

		protected abstract void Init();

		public abstract void Evaluate(IOclOperationParameters oclParameters);

		public void Initialize(IOclOperationSupport support)
		{
			m_Support = support;
			Init();
		}

		protected IOclOperationSupport Support
		{
			get { return m_Support; }
		}

		protected void InternalInit(string name, IOclType[] formalParameters, IOclType resultType)
		{
			m_Name = name;
			m_FormalParameters = AnyWhereNull(formalParameters);
			m_ResultType = resultType;
			m_DeduceMethod = OclResultTypeDeduceMethod.ExplicitType;
		}

		/// <summary>
		/// For an operation whose result type follows from its arguments.
		/// </summary>
		protected void InternalInit(string name, IOclType[] formalParameters, OclResultTypeDeduceMethod deduceMethod)
		{
			m_Name = name;
			m_FormalParameters = AnyWhereNull(formalParameters);
			m_ResultType = null;
			m_DeduceMethod = deduceMethod;
		}

		/// <summary>A formal parameter given as null takes any type.</summary>
		private IOclType[] AnyWhereNull(IOclType[] formalParameters)
		{
			for (int i = 0; i < formalParameters.Length; i++)
				if (formalParameters[i] == null)
					formalParameters[i] = m_Support.AnyType;
			return formalParameters;
		}

		public string Name
		{
			get { return m_Name; }
		}

		public IOclType[] FormalParameters
		{
			get { return m_FormalParameters; }
		}

		public IOclType ResultType
		{
			get { return m_ResultType; }
		}

		public OclResultTypeDeduceMethod DeduceMethod
		{
			get { return m_DeduceMethod; }
		}

		/// <summary>
		/// How many trailing parameters may be repeated; 0 for none.
		/// </summary>
		public int RepeatParameters
		{
			get { return m_RepeatParameters; }
			protected set { m_RepeatParameters = value; }
		}

		public bool IsInfix
		{
			get { return m_IsInfix; }
			protected set { m_IsInfix = value; }
		}

		public bool IsDotNotation
		{
			get { return !m_IsInfix; }
		}

		public bool IsPostFix
		{
			get { return false; }
		}

		public bool ModifiesSource
		{
			get { return m_ModifiesSource; }
			protected set { m_ModifiesSource = value; }
		}

		public bool ArgsNeedCommonType
		{
			get { return m_ArgsNeedCommonType; }
			protected set { m_ArgsNeedCommonType = value; }
		}

		public bool IsTypeOperation
		{
			get { return m_IsTypeOperation; }
			protected set { m_IsTypeOperation = value; }
		}

		/// <summary>
		/// By default a result is read-only when any argument is.
		/// </summary>
		public virtual bool ResultIsReadOnly(bool[] args)
		{
			foreach (bool readOnly in args)
				if (readOnly)
					return true;
			return false;
		}

		public virtual void SemanticCheck(IOclOperationParameters oclParameters)
		{
		}
	}

	/// <summary>
	/// Names the resource key of an OCL operation's help text.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class EcoOclOperationResourcedHelpAttribute : Attribute
	{
		private readonly string m_ResourceKey;

		public EcoOclOperationResourcedHelpAttribute(string resourceKey)
		{
			m_ResourceKey = resourceKey;
		}

		public string ResourceKey
		{
			get { return m_ResourceKey; }
		}
	}
}
