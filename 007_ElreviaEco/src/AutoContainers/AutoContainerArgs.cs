namespace Elrevia.Eco.AutoContainers
{
	using Elrevia.Eco.Handles;

	/// <summary>
	/// How an auto-container is built and shown: the ecospace, whether it may edit, which members
	/// it shows, whether an open one is reused, and whether it is modal.
	/// </summary>
	public class AutoContainerArgs
	{
		private readonly EcoSpace m_EcoSpace;
		private readonly bool m_ForceReadOnly;
		private readonly AutoContainerMemberVisibility m_MemberVisibility;
		private readonly ContainerReusage m_ContainerReusage;
		private readonly bool m_ShowModal;

		public AutoContainerArgs(EcoSpace ecoSpace, bool forceReadOnly, AutoContainerMemberVisibility memberVisibility, ContainerReusage containerReusage, bool showModal)
		{
			m_EcoSpace = ecoSpace;
			m_ForceReadOnly = forceReadOnly;
			m_MemberVisibility = memberVisibility;
			m_ContainerReusage = containerReusage;
			m_ShowModal = showModal;
		}

		public EcoSpace EcoSpace
		{
			get { return m_EcoSpace; }
		}

		public bool ForceReadOnly
		{
			get { return m_ForceReadOnly; }
		}

		public AutoContainerMemberVisibility MemberVisibility
		{
			get { return m_MemberVisibility; }
		}

		public ContainerReusage ContainerReusage
		{
			get { return m_ContainerReusage; }
		}

		public bool ShowModal
		{
			get { return m_ShowModal; }
		}
	}
}
