namespace Elrevia.Eco.Ocl.Support
{
	using System;

	/// <summary>
	/// Put on an ecospace class: installs an OCL operation (a type implementing IOclOperation with
	/// a public parameterless constructor) in the ecospace's action language, and, when IsQuery,
	/// in its OCL too.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class EcoOclOperationAttribute : Attribute
	{
		private readonly Type m_Operation;
		private readonly bool m_IsQuery;

		public EcoOclOperationAttribute(Type operation, bool isQuery)
		{
			m_Operation = operation;
			m_IsQuery = isQuery;
		}

		public Type Operation
		{
			get { return m_Operation; }
		}

		public bool IsQuery
		{
			get { return m_IsQuery; }
		}
	}
}
