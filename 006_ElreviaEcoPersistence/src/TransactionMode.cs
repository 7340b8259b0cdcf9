namespace Elrevia.Eco.Persistence
{
	/// <summary>
	/// Available Transaction modes.
	/// Used to declare what transaction type a PersistenceMapperMultiDB should use.
	/// </summary>
	public enum TransactionMode
	{
		/// <summary>
		/// No Transaction.
		/// </summary>
		Disabled = 0,
		/// <summary>
		/// Use the local transaction mechanism.
		/// </summary>
		Local = 1,
		/// <summary>
		/// Use the .Net COM+ transaction mechanism.
		/// </summary>
		Distributed = 2		
	}
} // End of namespace Elrevia.Eco.Persistence
