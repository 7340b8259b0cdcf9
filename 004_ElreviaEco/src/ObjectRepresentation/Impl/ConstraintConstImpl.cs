/*
 * Holds the Boolean outcome of a constraint check as a primitive value that cannot be reassigned,
 * together with the constraint that was checked and the object it was checked on.
 */
namespace Elrevia.Eco.ObjectRepresentation.Impl
{
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// The read-only Boolean result of checking one constraint against one object.
	/// </summary>
	internal sealed class ConstraintConstImpl : PrimitiveVariableImpl, IConstraintCheck
	{
		private readonly IConstraint m_Constraint;
		private readonly IObjectInstance m_Subject;

		public ConstraintConstImpl(IDataType dataType, object value, IConstraint constraint, IObjectInstance subject) : base(dataType)
		{
			// SetInitialValue writes the field directly, because the AsObject setter would throw
			// here: ReadOnly is true.
			SetInitialValue(value);
			m_Constraint = constraint;
			m_Subject = subject;
		}

		public override ContentType ContentType
		{
			get { return ContentType.ConstraintCheck; }
		}

		public override bool ReadOnly
		{
			get { return true; }
		}

		public IConstraint Constraint
		{
			get { return m_Constraint; }
		}

		public IObjectInstance Subject
		{
			get { return m_Subject; }
		}
	}
}
