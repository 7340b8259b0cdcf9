namespace Elrevia.Eco.Persistence.Connection
{
	/// <summary>
	/// Represents a two-dimensional array (standard name: a rectangle) of values (called IFields).
	/// Each column is accessed by name (called FieldName). Each row is accessed by one-based index.
	/// After the Open method enumeration is positioned on the first row. To enumerate the rows,
	/// call the Next methods until the Eof property becomes true.
	/// </summary>
	public interface IDataSet
	{
		/// <summary>
		/// FieldByName looks a column up by name, whereas the indexer looks it up by position.
		/// </summary>
		IField FieldByName(string fieldName);
			
		void Close();

		bool Eof
		{
			get;
		}

		int FieldCount
		{
			get;
		}

		void Next();

		void Open();

		/// <summary>
		/// Moves the row position by distance and returns an int.
		/// </summary>
		int MoveBy(int distance);

		IField this[int index]
		{
			get;
		}
	}
}
