namespace Elrevia.Eco.Handles
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using Elrevia.Eco.ObjectRepresentation;

	/// <summary>
	/// The object space handles are rooted in: the services registered with it, and whether it
	/// is active. Only what the handles use is here.
	/// </summary>
	public partial class EcoSpace : Component, IEcoServiceProvider
	{
		private readonly Hashtable m_Services = new Hashtable();
		private bool m_Active;

		public virtual bool Active
		{
			get { return m_Active; }
			set { m_Active = value; }
		}

		public void RegisterEcoService(Type serviceType, object service)
		{
			m_Services[serviceType] = service;
		}

		public virtual object GetEcoService(Type serviceType)
		{
			return m_Services[serviceType];
		}
	}
}
