using System;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Subscription;

namespace Elrevia.Eco.Services.Impl
{
	/// <summary>
	/// Keeps a list AllInstances handed out up to date: an object of the class that comes into
	/// existence joins it, one that leaves existence leaves it; the list's own subscribers are
	/// told by the list. The list is held weakly, so a list no one holds is not kept alive.
	/// </summary>
	internal sealed class ExtentFollower : ISubscriber
	{
		private readonly WeakReference m_List;
		private readonly bool m_Adds;

		public ExtentFollower(IObjectList list, bool adds)
		{
			m_List = new WeakReference(list);
			m_Adds = adds;
		}

		public bool Receive(object sender, EventArgs e)
		{
			IObjectList list = m_List.Target as IObjectList;
			IObject obj = ((ElementChangedEventArgs)e).Element as IObject;
			if (list == null)
				return false;
			if (m_Adds && !list.Contains(obj))
				list.Add(obj);
			else if (!m_Adds && list.Contains(obj))
				list.Remove(obj);
			return true;
		}

		public bool IsAlive()
		{
			return m_List.IsAlive;
		}
	}
}
