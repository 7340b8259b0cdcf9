namespace Elrevia.Eco.Subscription
{
	using System;
	using System.Collections;

	/// <summary>
	/// Sends events to its subscribers: each send reaches those still alive, and a subscriber
	/// that is dead or declines in Receive is dropped.
	/// </summary>
	public class Publisher
	{
		private readonly ArrayList m_Subscribers = new ArrayList();

		public void AddSubscription(ISubscriber subscriber)
		{
			if (subscriber != null)
				m_Subscribers.Add(subscriber);
		}

		public void Send(object sender, EventArgs e)
		{
			foreach (ISubscriber subscriber in (ArrayList)m_Subscribers.Clone())
			{
				if (!subscriber.IsAlive() || !subscriber.Receive(sender, e))
					m_Subscribers.Remove(subscriber);
			}
		}
	}
}

namespace Elrevia.Eco.Subscription
{
	using System;
	using System.Collections;

	/// <summary>
	/// A publisher per qualifier (such as a member): a send reaches the subscribers of that
	/// qualifier only.
	/// </summary>
	public class QualifiedPublisher
	{
		private readonly Hashtable m_Publishers = new Hashtable();

		public void AddSubscription(object qualifier, ISubscriber subscriber)
		{
			Publisher publisher = (Publisher)m_Publishers[qualifier];
			if (publisher == null)
			{
				publisher = new Publisher();
				m_Publishers[qualifier] = publisher;
			}
			publisher.AddSubscription(subscriber);
		}

		public void Send(object qualifier, object sender, EventArgs e)
		{
			Publisher publisher = (Publisher)m_Publishers[qualifier];
			if (publisher != null)
				publisher.Send(sender, e);
		}
	}
}
