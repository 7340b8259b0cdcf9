/*
 * Receives events through a callback that returns a boolean, and reports whether it is still
 * alive.
 */
namespace Elrevia.Eco.Subscription
{
	using System;

	public interface ISubscriber
	{
		bool Receive(object sender, EventArgs e);

		bool IsAlive();
	}
}
