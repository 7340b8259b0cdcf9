/*
 * Keeps a fixed-size ring buffer that maps integer timestamps to clock times in both directions.
 * Add writes into the slot at fNext and wraps around, overwriting the oldest pair once the buffer
 * is full. fCount grows up to the capacity and limits how many slots the two lookups scan. Each
 * lookup is a linear scan that reports a hit through its ref parameter and a true result.
 */
namespace Elrevia.Eco.Internal
{
	using Elrevia.Eco.Internal.Units;
	using Elrevia.Delphi;
	using System;
	using System.Runtime.InteropServices;
	
	[TUnitName("Elrevia.Eco.Internal.BoldSystemPersistenceHandler")]
	public  class TBoldTimeMappingCache
	{
		/// <summary>
		/// Parallel arrays: slot i of fTimestamps pairs with slot i of fClocktimes.
		/// </summary>
		private int[] fTimestamps;

		private DateTime[] fClocktimes;

		/// <summary>
		/// Slot that the next Add overwrites.
		/// </summary>
		private int fNext;

		/// <summary>
		/// Number of filled slots, capped at the capacity; before the first wrap these are slots 0
		/// to fCount-1.
		/// </summary>
		private int fCount;

		public  TBoldTimeMappingCache(int MaxCount)
		{
			// A negative capacity becomes 0 and gives empty arrays, for which both lookups return
			// false.
			int size = (MaxCount < 0) ? 0 : MaxCount;
			fTimestamps = new int[size];
			fClocktimes = new DateTime[size];
		}

		public bool TimeForTimestamp(int Timestamp, ref DateTime ClockTime)
		{
			bool Result;
			int index;
			int lastIndex;
			// Scans only filled slots and returns the first match in slot order; after wrapping,
			// that need not be the most recently added pair for a repeated timestamp.
			lastIndex = Math.Min((fTimestamps == null ? 0 : fTimestamps.Length) - 1, fCount - 1);
			for (index = 0; index <= lastIndex; index++)
			{
				if (fTimestamps[index] == Timestamp)
				{
					ClockTime = fClocktimes[index];
					Result = true;
					return Result;
				}
			}
			Result = false;
			return Result;
		}

		public bool TimestampForTime(DateTime ClockTime, ref int Timestamp)
		{
			bool Result;
			int index;
			int lastIndex;
			lastIndex = Math.Min((fClocktimes == null ? 0 : fClocktimes.Length) - 1, fCount - 1);
			for (index = 0; index <= lastIndex; index++)
			{
				// DateTime == compares ticks only, so two values that differ only in Kind match.
				if (fClocktimes[index] == ClockTime)
				{
					Timestamp = fTimestamps[index];
					Result = true;
					return Result;
				}
			}
			Result = false;
			return Result;
		}


		public void Add(int Timestamp, DateTime ClockTime)
		{
			// Expects a capacity above 0. With capacity 3, four adds leave the fourth pair in slot
			// 0, fNext at 1 and fCount at 3.
			fTimestamps[fNext] = Timestamp;
			fClocktimes[fNext] = ClockTime;
			fNext = (fNext + 1) % (fTimestamps == null ? 0 : fTimestamps.Length);
			if (fCount < (fTimestamps == null ? 0 : fTimestamps.Length))
			{
				fCount++;
			}
		}

		/// <summary>
		/// Object helpers forwarding to TObjectHelper, with the same delegate-based static forms as
		/// the other classes.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			DelphiClassRef Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}

		public delegate TBoldTimeMappingCache TimeMappingCacheClass();

		[TMethod(4u)]
		public static string ClassName(TBoldTimeMappingCache.TimeMappingCacheClass Self)
		{
			string Result;
			Result = TObjectHelper.ClassName(Self());
			return Result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TBoldTimeMappingCache.TimeMappingCacheClass Self, [In] string Name)
		{
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self(), Name);
			return Result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(TBoldTimeMappingCache.TimeMappingCacheClass Self)
		{
			DelphiClassRef Result;
			Result = TObjectHelper.ClassParent(Self());
			return Result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(TBoldTimeMappingCache.TimeMappingCacheClass Self)
		{
			Type Result;
			Result = TObjectHelper.ClassInfo(Self());
			return Result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TBoldTimeMappingCache.TimeMappingCacheClass Self, DelphiClassRef AClass)
		{
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self(), AClass);
			return Result;
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TBoldTimeMappingCache.TimeMappingCacheClass Self, [In] string AName)
		{
			System.Reflection.MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self(), AName);
			return Result;
		}

		[TMethod(4u)]
		public static string MethodName(TBoldTimeMappingCache.TimeMappingCacheClass Self, System.Reflection.MemberInfo ACode)
		{
			string Result;
			Result = TObjectHelper.MethodName(Self(), ACode);
			return Result;
		}

		public object FieldAddress([In] string AName)
		{
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
