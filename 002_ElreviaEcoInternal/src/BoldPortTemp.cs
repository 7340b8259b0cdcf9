/*
 * Turns strings and typed values into object form and back. TBoxed.CreateBoxedFromString builds a
 * boxed value of a runtime-chosen type from text by finding a static Parse method through
 * reflection, and falls back to a TypeDescriptor converter. Each TBoxed subclass has a static Box
 * that turns one primitive type into an object. Most subclasses also have an UnBox that casts
 * straight back. Unboxing casts need the exact boxed type: a boxed long given to
 * TBoxedInteger.UnBox throws InvalidCastException, and null throws NullReferenceException. Every
 * static constructor first forces the BoldPortTemp unit type to initialize.
 */
namespace Elrevia.Eco.Internal
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	using Elrevia.Delphi;
	
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public partial class TBoxed
	{
		/// <summary>
		/// The steps run in order. A string target returns value as is. If invariantCulture is set,
		/// a public Parse(string, IFormatProvider) is tried with InvariantCulture. If that was not
		/// tried or not found, Parse(string) runs with the current culture. If neither Parse
		/// exists, the type's converter is used. For example, typeof(double), "1.5" and true go to
		/// double.Parse("1.5", InvariantCulture) and give a boxed 1.5.
		/// </summary>
		public static object CreateBoxedFromString(System.Type objectType, string value, bool invariantCulture)
		{
			object result = null;
			MethodInfo LMethod = null;
			Type[] LMethodParams = null;
			object[] LMethodArgs = null;
			// Only the exact string type takes this path. A null objectType fails this test and
			// then throws NullReferenceException at GetMethod.
			if (object.Equals(objectType, typeof(string)))
				result = value;
			else
			{
				LMethod = null;
				if (invariantCulture)
				{
					LMethodParams = new Type[2];
					LMethodParams[0] = typeof(string);
					LMethodParams[1] = typeof(IFormatProvider);
					// The Parse method is invoked with a null target. An exception thrown inside
					// Parse reaches the caller wrapped in TargetInvocationException by
					// MethodInfo.Invoke.
					LMethod = objectType.GetMethod(@"Parse", LMethodParams);
					if (LMethod != null)
					{
						LMethodArgs = new object[2];
						LMethodArgs[0] = value;
						LMethodArgs[1] = CultureInfo.InvariantCulture;
						result = LMethod.Invoke(null, LMethodArgs);
					}
				}
				// LMethod is still null only when invariantCulture was false or no two-argument
				// Parse exists. Once a two-argument Parse has run, this fallback is skipped even
				// if it returned null.
				if (LMethod == null)
				{
					LMethodParams = new Type[1];
					LMethodParams[0] = typeof(string);
					// When this lookup also fails,
					// TypeDescriptor.GetConverter(objectType).ConvertFrom parses value with the
					// current culture and throws if the converter cannot convert from a string.
					LMethod = objectType.GetMethod(@"Parse", LMethodParams);
					if (LMethod != null)
					{
						LMethodArgs = new object[1];
						LMethodArgs[0] = value;
						result = LMethod.Invoke(null, LMethodArgs);
					}
					else
						result = TypeDescriptor.GetConverter(objectType).ConvertFrom(value);
				}
			}
			return result;
		}
		
		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}
		
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.DelphiClassRef))]
		public Elrevia.Delphi.DelphiClassRef ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string ClassName(TBoxed.BoxedSelf Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(TBoxed.BoxedSelf Self, [In] string Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.DelphiClassRef))]
		public static Elrevia.Delphi.DelphiClassRef ClassParent(TBoxed.BoxedSelf Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static Type ClassInfo(TBoxed.BoxedSelf Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(TBoxed.BoxedSelf Self, Elrevia.Delphi.DelphiClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static MemberInfo MethodAddress(TBoxed.BoxedSelf Self, [In] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string MethodName(TBoxed.BoxedSelf Self, MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Runs the BoldPortTemp unit type's static constructor before TBoxed or any subclass is
		/// used. Each subclass repeats this for itself.
		/// </summary>
		static TBoxed()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}
	
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedString : TBoxed
	{
		/// <summary>
		/// A null or empty Value becomes "", so Box never returns null. For example, Box(null) and
		/// Box("") both give "".
		/// </summary>
		public static object Box(string Value)
		{
			object result = null;
			if (Value == null || Value.Length == 0)
				Value = "";
			result = Value;
			return result;
		}
		
		public static string UnBox(object Boxed)
		{
			string result = default(string);
			// "as" returns null for a non-string argument or a null argument rather than throwing.
			result = Boxed as string;
			return result;
		}
		
		static TBoxedString()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedCardinal : TBoxed
	{
		/// <summary>
		/// Boxes a uint just as TBoxedUInt32.Box does, so a value boxed by either class can be
		/// unboxed by the other.
		/// </summary>
		public static object Box(uint Value)
		{
			object result = null;
			result = Value;
			return result;
		}
		
		public static uint UnBox(object Boxed)
		{
			uint result = default(uint);
			// The cast needs a boxed uint. A boxed int of the same number throws
			// InvalidCastException.
			result = (uint)Boxed;
			return result;
		}
		
		static TBoxedCardinal()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedInteger : TBoxed
	{
		public static object Box(int Value)
		{
			object result = null;
			result = Value;
			return result;
		}
		
		public static int UnBox(object Boxed)
		{
			int result = default(int);
			result = (int)Boxed;
			return result;
		}
		
		static TBoxedInteger()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedBoolean : TBoxed
	{
		public static object Box(bool Value)
		{
			object result = null;
			result = Value;
			if (result == null)
				throw new EBoldInternal("bad box");
			return result;
		}
		
		public static bool UnBox(object Boxed)
		{
			bool result = default(bool);
			result = (bool)Boxed;
			return result;
		}
		
		static TBoxedBoolean()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedDateTime : TBoxed
	{
		public static object Box(DateTime Value)
		{
			object result = null;
			result = Value;
			return result;
		}
		
		public static DateTime UnBox(object Boxed)
		{
			DateTime result = default(DateTime);
			result = (DateTime)Boxed;
			return result;
		}
		
		static TBoxedDateTime()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedTimeSpan : TBoxed
	{
		public static object Box(TimeSpan Value)
		{
			object result = null;
			result = Value;
			return result;
		}
		
		public static TimeSpan UnBox(object Boxed)
		{
			TimeSpan result = default(TimeSpan);
			result = (TimeSpan)Boxed;
			return result;
		}
		
		static TBoxedTimeSpan()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedFloat : TBoxed
	{
		/// <summary>
		/// The result is a boxed double, which is what TBoxedFloat.UnBox expects.
		/// </summary>
		public static object Box(double Value)
		{
			object result = null;
			result = Value;
			return result;
		}
		
		public static double UnBox(object Boxed)
		{
			double result = default(double);
			// Works only on a boxed double. A boxed float from TBoxedSingle.Box throws
			// InvalidCastException here.
			result = (double)Boxed;
			return result;
		}
		
		static TBoxedFloat()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedInt16 : TBoxed
	{
		public static object Box(short Value)
		{
			object result = null;
			result = Value;
			return result;
		}
		
		public static short UnBox(object Boxed)
		{
			short result = default(short);
			result = (short)Boxed;
			return result;
		}
		
		static TBoxedInt16()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedUInt16 : TBoxed
	{
		public static object Box(ushort Value)
		{
			object result = null;
			result = Value;
			return result;
		}
		
		public static ushort UnBox(object Boxed)
		{
			ushort result = default(ushort);
			result = (ushort)Boxed;
			return result;
		}
		
		static TBoxedUInt16()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedUInt32 : TBoxed
	{
		public static object Box(uint Value)
		{
			object result = null;
			result = Value;
			return result;
		}
		
		public static uint UnBox(object Boxed)
		{
			uint result = default(uint);
			result = (uint)Boxed;
			return result;
		}
		
		static TBoxedUInt32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedInt64 : TBoxed
	{
		public static object Box(long Value)
		{
			object result = null;
			result = Value;
			return result;
		}
		
		public static long UnBox(object Boxed)
		{
			long result = default(long);
			result = (long)Boxed;
			return result;
		}
		
		static TBoxedInt64()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedSingle : TBoxed
	{
		/// <summary>
		/// Produces a boxed float, which TBoxedFloat.UnBox cannot unbox because that needs an exact
		/// boxed double.
		/// </summary>
		public static object Box(float Value)
		{
			object result = null;
			result = Value;
			return result;
		}
		
		static TBoxedSingle()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedChar : TBoxed
	{
		/// <summary>
		/// Produces a boxed char. TBoxedUInt16.UnBox cannot read it even though a char is 16 bits
		/// wide.
		/// </summary>
		public static object Box(char Value)
		{
			object result = null;
			result = Value;
			return result;
		}
		
		static TBoxedChar()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedDecimal : TBoxed
	{
		/// <summary>
		/// Takes a double and boxes a decimal, so the result is a boxed decimal, not a boxed
		/// double.
		/// </summary>
		public static object Box(double Value)
		{
			object result = null;
			// The explicit double-to-decimal conversion throws OverflowException for NaN, for
			// infinity and for values outside decimal's range. A value such as 0.1 becomes 0.1m.
			result = (decimal)Value;
			return result;
		}
		
		static TBoxedDecimal()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedByte : TBoxed
	{
		public static object Box(byte Value)
		{
			object result = null;
			result = Value;
			return result;
		}
		
		public static byte UnBox(object Boxed)
		{
			byte result = default(byte);
			result = (byte)Boxed;
			// The cast needs a boxed byte exactly. A boxed sbyte or int holding the same number
			// throws InvalidCastException.
			return result;
		}
		
		static TBoxedByte()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPortTemp")]
	public class TBoxedSByte : TBoxed
	{
		public static object Box(sbyte Value)
		{
			object result = null;
			result = Value;
			return result;
		}
		
		public static sbyte UnBox(object Boxed)
		{
			sbyte result = default(sbyte);
			result = (sbyte)Boxed;
			return result;
		}
		
		static TBoxedSByte()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPortTemp).TypeHandle);
		}
	}
}
