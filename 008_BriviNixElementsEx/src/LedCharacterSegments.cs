using System;
using System.Collections;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// Provides information for byte arrays of 19 elements (19 bits), representing segments of an LED, which 
	/// represents a character.  The bits map to the standard segments on a 
	/// fourteen segment display (see http://en.wikipedia.org/wiki/Fourteen_segment_display).
	/// </summary>
	public class LedCharacterSegments
	{
		#region Local Variables
			private BitArray _segmentValues;
			private char _character;
		#endregion Local Variables

		public LedCharacterSegments(char ch, bool[] values)
		{
			_character = ch;
			// The BitArray takes its length from the input, but the indexer accepts only positions
			// 0 to 18.
			_segmentValues = new BitArray(values);
		}

		public LedCharacterSegments(char ch, int[] values)
		{
			_character = ch;
			bool[] boolValues = new bool[values.Length];
			for (int i = 0; i < values.Length; i++)
				boolValues[i] = values[i] > 0 || values[i] < 0; //integers that are not 0 represent a segment that's illuminated
			_segmentValues = new BitArray(boolValues);
		}
		 
		/// <summary>
		/// Get the character which is represented by this collection of segments.
		/// </summary>
		public char Character
		{
			get { return _character;}
		}
		
		/// <summary>
		/// Get whether a certain segment position of this character is lit (true).
		/// </summary>
		 
		[System.Runtime.CompilerServices.IndexerName("Element")]
		public bool this[int bitPosition]
		{
			get 
			{
				// Positions from 19 upward, or below 0, throw even if the BitArray was built
				// longer or shorter than 19.
				if (bitPosition >= 19 || bitPosition < 0)
					throw new IndexOutOfRangeException();

				return _segmentValues[bitPosition];
			}
			set
			{
				if (bitPosition >= 19 || bitPosition < 0)
					throw new IndexOutOfRangeException();
				
				_segmentValues[bitPosition] = value;
			}
		}

		/// <summary>
		/// Get the number of segments in this character.
		/// </summary>
		 
		public int SegmentCount
		{
			// This is the length of the input array, which may differ from 19.
			get { return _segmentValues.Length; }
		}
	}
}
