namespace Elrevia.Eco.Logging
{
	/// <summary>What the core's trace logs write between one run of a job and the next.</summary>
	public static class EcoTraceCategories
	{
		public const string Separator = "----------------------------------------";
	}
}
