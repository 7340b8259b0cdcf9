namespace Elrevia.Eco.Persistence.Connection
{
	/// <summary>
	/// Represents one value in a DataSet.
	/// </summary>
	public interface IField
	{
		/// <summary>
		/// Check IsNull before reading one of the typed accessors.
		/// </summary>
		bool IsNull
		{
			get;
		}

		object Value
		{
			get;
		}

		short AsInt16
		{
			get;
		}

		int AsInt32
		{
			get;
		}		
	}
}
