/*
 * Event handler signature for trace log events carrying TraceEventArgs.
 */
namespace Elrevia.Eco.Logging
{
	public delegate void TraceLogHandler(object sender, TraceEventArgs e);
}
