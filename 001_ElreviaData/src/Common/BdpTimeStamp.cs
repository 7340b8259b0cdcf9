namespace Elrevia.Data.Common
{
	/// <summary>
	/// Utility struct for timestamps: year, month, day, hour, minute and
	/// second as shorts, fraction as int.
	/// </summary>
	public struct BdpTimeStamp
	{
		public short year;
		public short month;
		public short day;
		public short hour;
		public short minute;
		public short second;
		public int fraction;

		/// <summary>
		/// Values are stored as given with no range check, so a month of 13 is kept.
		/// </summary>
		public BdpTimeStamp(short y, short m, short d, short h, short min, short s, int f)
		{
			year = y;
			month = m;
			day = d;
			hour = h;
			minute = min;
			second = s;
			fraction = f;
		}
	}

}
