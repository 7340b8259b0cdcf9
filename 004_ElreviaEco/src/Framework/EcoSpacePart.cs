namespace Elrevia.Eco.Framework
{
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// A part of an ecospace that is activated and deactivated with it. Activate runs DoActivate
	/// once on an inactive part, Deactivate runs DoDeactivate once on an active one.
	/// </summary>
	public abstract class EcoSpacePart
	{
		private EcoSpacePartState m_State = EcoSpacePartState.Inactive;

		public EcoSpacePartState State
		{
			get { return m_State; }
		}

		public bool Active
		{
			get { return m_State == EcoSpacePartState.Active; }
		}

		/// <summary>
		/// A part whose activation fails stays inactive.
		/// </summary>
		public void Activate()
		{
			if (m_State != EcoSpacePartState.Inactive)
				return;
			m_State = EcoSpacePartState.Activating;
			try
			{
				DoActivate();
				m_State = EcoSpacePartState.Active;
			}
			finally
			{
				if (m_State == EcoSpacePartState.Activating)
					m_State = EcoSpacePartState.Inactive;
			}
		}

		public void Deactivate()
		{
			if (m_State != EcoSpacePartState.Active)
				return;
			m_State = EcoSpacePartState.Deactivating;
			try
			{
				DoDeactivate();
			}
			finally
			{
				m_State = EcoSpacePartState.Inactive;
			}
		}

		/// <summary>
		/// Activates the part if it is inactive, so that it can serve a call.
		/// </summary>
		protected void EnsureActive()
		{
			Activate();
		}

		/// <summary>
		/// A part cannot serve without the properties its owner must set: one left unset is
		/// reported by name.
		/// </summary>
		protected void EnsurePropertySet(object propertyValue, string propertyName)
		{
			if (propertyValue == null)
				throw new System.InvalidOperationException(propertyName);
		}

		protected virtual void DoActivate()
		{
		}

		protected virtual void DoDeactivate()
		{
		}
	}

	/// <summary>
	/// An ecospace part that works on a type system.
	/// </summary>
	public abstract class EcoSpacePartWithTypeSystem : EcoSpacePart
	{
		private readonly IEcoTypeSystem m_TypeSystem;

		protected EcoSpacePartWithTypeSystem(IEcoTypeSystem typeSystem)
		{
			m_TypeSystem = typeSystem;
		}

		public IEcoTypeSystem TypeSystem
		{
			get { return m_TypeSystem; }
		}
	}
}
