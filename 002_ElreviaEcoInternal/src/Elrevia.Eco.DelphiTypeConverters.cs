/*
 * Eight converters implementing ITypeConverter translate between Delphi-style values and .NET
 * values: one reads a ShortString into a string, one builds a ShortString from a string, three
 * turn ByteBool, WordBool and LongBool into bool by testing for nonzero, and three turn a bool
 * back into those types as -1 for true and 0 for false. Besides Convert, each class carries the
 * same TObject-style members, which do no work of their own and pass either the instance or a
 * class reference to TObjectHelper. The static members take the class's nested factory, a
 * DelphiClassRef built from typeof the outer converter, and upcast it so TObjectHelper receives a
 * plain class reference. Convert reads only its argument, so the calls need no particular order.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	internal sealed partial class ListTypeConverter : ITypeConverter
	{
		/// <summary>Reads a ShortString (length byte, then one byte per character) as a string.</summary>
		public object Convert(object value)
		{
			// Unboxing demands a boxed ShortString; its array is read as a length byte at index 0
			// with the characters following from index 1.
			byte[] data = ((ShortString)value).Data;
			// A null Data array yields an empty string rather than an exception; otherwise the
			// count is byte 0, so it falls in 0..255 whatever the array's own length.
			char[] chars = new char[data == null ? 0 : data[0]];
			for (int i = 0; i < chars.Length; i++)
				chars[i] = (char)data[i + 1];
			return new string(chars);
		}

		public void Free()
		{
			// Disposal is handed to TObjectHelper with this instance; Convert keeps only locals,
			// so there is nothing of its own to release.
			TObjectHelper.Free(this);
		}

		/// <summary>
		/// Reports the runtime class reference of this instance through TObjectHelper, unlike the
		/// static members, which start from a class reference the caller already holds.
		/// </summary>
		[return: TAliasType(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			DelphiClassRef result;
			result = TObjectHelper.ClassType(this);
			return result;
		}

		/// <summary>
		/// Self is the nested factory type, and the cast to its DelphiClassRef base is an upcast,
		/// so every static member below hands TObjectHelper a plain class reference rather than an
		/// instance.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(ListTypeConverter.ListTypeConverterFactory Self)
		{
			string result;
			result = TObjectHelper.ClassName((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(ListTypeConverter.ListTypeConverterFactory Self, [In] string Name)
		{
			bool result;
			// The comparison of Name against the class name, including any case rules, happens
			// inside TObjectHelper.
			result = TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
			return result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(ListTypeConverter.ListTypeConverterFactory Self)
		{
			DelphiClassRef result;
			// The parent is found from the class reference alone, so no instance needs to exist.
			result = TObjectHelper.ClassParent((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(ListTypeConverter.ListTypeConverterFactory Self)
		{
			Type result;
			// Returns whichever System.Type TObjectHelper associates with the class reference.
			result = TObjectHelper.ClassInfo((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(ListTypeConverter.ListTypeConverterFactory Self, DelphiClassRef AClass)
		{
			bool result;
			// AClass is passed through untouched; the ancestry test itself is done by
			// TObjectHelper.
			result = TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);
			return result;
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ListTypeConverter.ListTypeConverterFactory Self, [In] string AName)
		{
			System.Reflection.MemberInfo result;
			// The lookup by AName yields reflection metadata as a MemberInfo rather than a raw
			// code address.
			result = TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
			return result;
		}

		[TMethod(4u)]
		public static string MethodName(ListTypeConverter.ListTypeConverterFactory Self, System.Reflection.MemberInfo ACode)
		{
			string result;
			// The reverse of MethodAddress: a MemberInfo is mapped back to a name through the same
			// helper.
			result = TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
			return result;
		}

		public object FieldAddress([In] string AName)
		{
			object result;
			// An instance lookup, so this is passed instead of a class reference, and the result
			// comes back typed only as object.
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}

		public void Dispatch(ref object Message)
		{
			// Message is passed by ref, so whatever the helper writes back replaces the caller's
			// variable.
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	internal sealed partial class DateTypeConverter : ITypeConverter
	{
		public object Convert(object value)
		{
			object result;
			// ShortString is built as a value-type local and given its own 256-byte array, room
			// for one length byte plus 255 characters.
			ShortString shortString = default(ShortString);
			shortString.Data = new byte[256];
			// A separate 256-byte scratch buffer receives the encoded text first.
			byte[] buffer = new byte[256];
			// The as cast turns a non-string argument into null instead of throwing; 255 is passed
			// as the limit, matching the 255 character slots after the buffer's length byte.
			Elrevia.Delphi.Units.System.SetShortString(ref buffer, 255, value as string);
			// Data goes by ref, so CopyShortString may fill or replace that array before the
			// struct is boxed.
			Elrevia.Delphi.Units.System.CopyShortString(ref shortString.Data, buffer);
			// Boxing copies the struct's fields, including its reference to Data, into the
			// returned object.
			result = shortString;
			return result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			DelphiClassRef result;
			result = TObjectHelper.ClassType(this);
			return result;
		}

		[TMethod(4u)]
		public static string ClassName(DateTypeConverter.DateTypeConverterFactory Self)
		{
			string result;
			// Self is upcast from the nested DateTypeConverterFactory, so the name comes from the
			// class reference alone.
			result = TObjectHelper.ClassName((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(DateTypeConverter.DateTypeConverterFactory Self, [In] string Name)
		{
			bool result;
			result = TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
			return result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(DateTypeConverter.DateTypeConverterFactory Self)
		{
			DelphiClassRef result;
			result = TObjectHelper.ClassParent((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(DateTypeConverter.DateTypeConverterFactory Self)
		{
			Type result;
			result = TObjectHelper.ClassInfo((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(DateTypeConverter.DateTypeConverterFactory Self, DelphiClassRef AClass)
		{
			bool result;
			// Both sides of the ancestry test are class references; no DateTypeConverter instance
			// is involved.
			result = TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);
			return result;
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(DateTypeConverter.DateTypeConverterFactory Self, [In] string AName)
		{
			System.Reflection.MemberInfo result;
			result = TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
			return result;
		}

		[TMethod(4u)]
		public static string MethodName(DateTypeConverter.DateTypeConverterFactory Self, System.Reflection.MemberInfo ACode)
		{
			string result;
			result = TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
			return result;
		}

		public object FieldAddress([In] string AName)
		{
			object result;
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}

		public void Dispatch(ref object Message)
		{
			// The by-ref Message lets whatever handles the dispatch hand a changed message back to
			// the caller.
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	internal sealed partial class EnumTypeConverter : ITypeConverter
	{
		public object Convert(object value)
		{
			object result;
			// value must be a boxed ByteBool; unboxing any other type, or null, throws.
			ByteBool byteBool = (ByteBool)value;
			// Only zero reads as false: the ByteBool is taken as a signed byte, so 0 gives false
			// while 1, 2 or -1 (0xFF) all give true.
			bool flag = (sbyte)byteBool != 0;
			result = flag;
			return result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			DelphiClassRef result;
			result = TObjectHelper.ClassType(this);
			return result;
		}

		[TMethod(4u)]
		public static string ClassName(EnumTypeConverter.EnumTypeConverterFactory Self)
		{
			string result;
			// The same TObjectHelper call as in the other converters, differing only in the
			// factory type accepted as Self.
			result = TObjectHelper.ClassName((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(EnumTypeConverter.EnumTypeConverterFactory Self, [In] string Name)
		{
			bool result;
			result = TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
			return result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(EnumTypeConverter.EnumTypeConverterFactory Self)
		{
			DelphiClassRef result;
			result = TObjectHelper.ClassParent((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(EnumTypeConverter.EnumTypeConverterFactory Self)
		{
			Type result;
			result = TObjectHelper.ClassInfo((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(EnumTypeConverter.EnumTypeConverterFactory Self, DelphiClassRef AClass)
		{
			bool result;
			result = TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);
			return result;
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(EnumTypeConverter.EnumTypeConverterFactory Self, [In] string AName)
		{
			System.Reflection.MemberInfo result;
			result = TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
			return result;
		}

		[TMethod(4u)]
		public static string MethodName(EnumTypeConverter.EnumTypeConverterFactory Self, System.Reflection.MemberInfo ACode)
		{
			string result;
			result = TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
			return result;
		}

		public object FieldAddress([In] string AName)
		{
			object result;
			// Field lookup is by name on this instance.
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	internal sealed partial class GuidTypeConverter : ITypeConverter
	{
		public object Convert(object value)
		{
			object result;
			// value must be a boxed bool; any other boxed type throws on unboxing.
			bool flag = (bool)value;
			// True maps to -(1) = -1, an sbyte with all eight bits set (0xFF), and false to 0;
			// EnumTypeConverter.Convert reads both back to the bool they came from.
			ByteBool byteBool = (ByteBool)(sbyte)(-(flag ? 1 : 0));
			result = byteBool;
			return result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			DelphiClassRef result;
			result = TObjectHelper.ClassType(this);
			return result;
		}

		[TMethod(4u)]
		public static string ClassName(GuidTypeConverter.GuidTypeConverterFactory Self)
		{
			string result;
			result = TObjectHelper.ClassName((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(GuidTypeConverter.GuidTypeConverterFactory Self, [In] string Name)
		{
			bool result;
			result = TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
			return result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(GuidTypeConverter.GuidTypeConverterFactory Self)
		{
			DelphiClassRef result;
			// Looks up the parent of the class given as Self, not of any instance.
			result = TObjectHelper.ClassParent((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(GuidTypeConverter.GuidTypeConverterFactory Self)
		{
			Type result;
			result = TObjectHelper.ClassInfo((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(GuidTypeConverter.GuidTypeConverterFactory Self, DelphiClassRef AClass)
		{
			bool result;
			result = TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);
			return result;
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(GuidTypeConverter.GuidTypeConverterFactory Self, [In] string AName)
		{
			System.Reflection.MemberInfo result;
			result = TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
			return result;
		}

		[TMethod(4u)]
		public static string MethodName(GuidTypeConverter.GuidTypeConverterFactory Self, System.Reflection.MemberInfo ACode)
		{
			string result;
			result = TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
			return result;
		}

		public object FieldAddress([In] string AName)
		{
			object result;
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	internal sealed partial class DecimalTypeConverter : ITypeConverter
	{
		public object Convert(object value)
		{
			object result;
			// Unboxing requires a boxed WordBool; no other type is accepted.
			WordBool wordBool = (WordBool)value;
			// Read as a 16-bit signed value, any nonzero word is true, so 0x0001 and -1 (0xFFFF)
			// both give true and only 0 gives false.
			bool flag = (short)wordBool != 0;
			result = flag;
			return result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			DelphiClassRef result;
			result = TObjectHelper.ClassType(this);
			return result;
		}

		[TMethod(4u)]
		public static string ClassName(DecimalTypeConverter.DecimalTypeConverterFactory Self)
		{
			string result;
			result = TObjectHelper.ClassName((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(DecimalTypeConverter.DecimalTypeConverterFactory Self, [In] string Name)
		{
			bool result;
			result = TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
			return result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(DecimalTypeConverter.DecimalTypeConverterFactory Self)
		{
			DelphiClassRef result;
			result = TObjectHelper.ClassParent((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(DecimalTypeConverter.DecimalTypeConverterFactory Self)
		{
			Type result;
			// Like the other static members, it needs only the factory reference, so it can be
			// called before any converter exists.
			result = TObjectHelper.ClassInfo((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(DecimalTypeConverter.DecimalTypeConverterFactory Self, DelphiClassRef AClass)
		{
			bool result;
			result = TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);
			return result;
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(DecimalTypeConverter.DecimalTypeConverterFactory Self, [In] string AName)
		{
			System.Reflection.MemberInfo result;
			result = TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
			return result;
		}

		[TMethod(4u)]
		public static string MethodName(DecimalTypeConverter.DecimalTypeConverterFactory Self, System.Reflection.MemberInfo ACode)
		{
			string result;
			result = TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
			return result;
		}

		public object FieldAddress([In] string AName)
		{
			object result;
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	internal sealed partial class ObjectTypeConverter : ITypeConverter
	{
		public object Convert(object value)
		{
			object result;
			bool flag = (bool)value;
			// True becomes -1 as a short, 0xFFFF with all 16 bits set, and false becomes 0;
			// DecimalTypeConverter.Convert maps these back to true and false.
			WordBool wordBool = (WordBool)(short)(-(flag ? 1 : 0));
			result = wordBool;
			return result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			DelphiClassRef result;
			result = TObjectHelper.ClassType(this);
			return result;
		}

		[TMethod(4u)]
		public static string ClassName(ObjectTypeConverter.ObjectTypeConverterFactory Self)
		{
			string result;
			result = TObjectHelper.ClassName((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(ObjectTypeConverter.ObjectTypeConverterFactory Self, [In] string Name)
		{
			bool result;
			// Name is only forwarded; the match rule belongs to TObjectHelper.
			result = TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
			return result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(ObjectTypeConverter.ObjectTypeConverterFactory Self)
		{
			DelphiClassRef result;
			result = TObjectHelper.ClassParent((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(ObjectTypeConverter.ObjectTypeConverterFactory Self)
		{
			Type result;
			result = TObjectHelper.ClassInfo((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(ObjectTypeConverter.ObjectTypeConverterFactory Self, DelphiClassRef AClass)
		{
			bool result;
			result = TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);
			return result;
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ObjectTypeConverter.ObjectTypeConverterFactory Self, [In] string AName)
		{
			System.Reflection.MemberInfo result;
			result = TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
			return result;
		}

		[TMethod(4u)]
		public static string MethodName(ObjectTypeConverter.ObjectTypeConverterFactory Self, System.Reflection.MemberInfo ACode)
		{
			string result;
			result = TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
			return result;
		}

		public object FieldAddress([In] string AName)
		{
			object result;
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	internal sealed partial class ArrayTypeConverter : ITypeConverter
	{
		public object Convert(object value)
		{
			object result;
			// Unboxing requires a boxed LongBool.
			LongBool longBool = (LongBool)value;
			// The 32-bit value is tested against zero only, so 1, 2 or -1 (0xFFFFFFFF) all give
			// true.
			bool flag = (int)longBool != 0;
			result = flag;
			return result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			DelphiClassRef result;
			result = TObjectHelper.ClassType(this);
			return result;
		}

		[TMethod(4u)]
		public static string ClassName(ArrayTypeConverter.ArrayTypeConverterFactory Self)
		{
			string result;
			result = TObjectHelper.ClassName((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(ArrayTypeConverter.ArrayTypeConverterFactory Self, [In] string Name)
		{
			bool result;
			result = TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
			return result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(ArrayTypeConverter.ArrayTypeConverterFactory Self)
		{
			DelphiClassRef result;
			result = TObjectHelper.ClassParent((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(ArrayTypeConverter.ArrayTypeConverterFactory Self)
		{
			Type result;
			result = TObjectHelper.ClassInfo((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(ArrayTypeConverter.ArrayTypeConverterFactory Self, DelphiClassRef AClass)
		{
			bool result;
			result = TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);
			return result;
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ArrayTypeConverter.ArrayTypeConverterFactory Self, [In] string AName)
		{
			System.Reflection.MemberInfo result;
			// AName is forwarded unchanged; what is returned for a name that matches nothing is up
			// to TObjectHelper.
			result = TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
			return result;
		}

		[TMethod(4u)]
		public static string MethodName(ArrayTypeConverter.ArrayTypeConverterFactory Self, System.Reflection.MemberInfo ACode)
		{
			string result;
			result = TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
			return result;
		}

		public object FieldAddress([In] string AName)
		{
			object result;
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	internal sealed partial class FloatTypeConverter : ITypeConverter
	{
		public object Convert(object value)
		{
			object result;
			bool flag = (bool)value;
			// -(1) is already an int, so no narrowing cast is needed here; true gives -1
			// (0xFFFFFFFF) and false 0, which ArrayTypeConverter.Convert turns back into true and
			// false.
			LongBool longBool = (LongBool)(-(flag ? 1 : 0));
			result = longBool;
			return result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			DelphiClassRef result;
			result = TObjectHelper.ClassType(this);
			return result;
		}

		[TMethod(4u)]
		public static string ClassName(FloatTypeConverter.FloatTypeConverterFactory Self)
		{
			string result;
			result = TObjectHelper.ClassName((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(FloatTypeConverter.FloatTypeConverterFactory Self, [In] string Name)
		{
			bool result;
			result = TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
			return result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(FloatTypeConverter.FloatTypeConverterFactory Self)
		{
			DelphiClassRef result;
			result = TObjectHelper.ClassParent((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(FloatTypeConverter.FloatTypeConverterFactory Self)
		{
			Type result;
			result = TObjectHelper.ClassInfo((DelphiClassRef)Self);
			return result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(FloatTypeConverter.FloatTypeConverterFactory Self, DelphiClassRef AClass)
		{
			bool result;
			// Self is upcast from FloatTypeConverterFactory before the test, just as in the other
			// converters.
			result = TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);
			return result;
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(FloatTypeConverter.FloatTypeConverterFactory Self, [In] string AName)
		{
			System.Reflection.MemberInfo result;
			result = TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
			return result;
		}

		[TMethod(4u)]
		public static string MethodName(FloatTypeConverter.FloatTypeConverterFactory Self, System.Reflection.MemberInfo ACode)
		{
			string result;
			result = TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
			return result;
		}

		public object FieldAddress([In] string AName)
		{
			object result;
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	partial class ArrayTypeConverter
	{
		/// <summary>The class reference of ArrayTypeConverter.</summary>
		public class ArrayTypeConverterFactory : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// Passing typeof(ArrayTypeConverter) to the base ties this reference to its outer
			/// converter, which is what lets ArrayTypeConverter's static members upcast Self and
			/// hand it to TObjectHelper.
			/// </summary>
			public ArrayTypeConverterFactory() : base(typeof(ArrayTypeConverter)) { }
		}
	}

	partial class DateTypeConverter
	{
		/// <summary>The class reference of DateTypeConverter.</summary>
		public class DateTypeConverterFactory : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// The base receives typeof(DateTypeConverter), so this factory stands for that
			/// converter in the static members.
			/// </summary>
			public DateTypeConverterFactory() : base(typeof(DateTypeConverter)) { }
		}
	}

	partial class DecimalTypeConverter
	{
		/// <summary>The class reference of DecimalTypeConverter.</summary>
		public class DecimalTypeConverterFactory : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// Built from typeof(DecimalTypeConverter), the reference the static
			/// DecimalTypeConverter members expect as Self.
			/// </summary>
			public DecimalTypeConverterFactory() : base(typeof(DecimalTypeConverter)) { }
		}
	}

	partial class EnumTypeConverter
	{
		/// <summary>The class reference of EnumTypeConverter.</summary>
		public class EnumTypeConverterFactory : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// Built from typeof(EnumTypeConverter); EnumTypeConverter's static members accept only
			/// this type as Self.
			/// </summary>
			public EnumTypeConverterFactory() : base(typeof(EnumTypeConverter)) { }
		}
	}

	partial class FloatTypeConverter
	{
		/// <summary>The class reference of FloatTypeConverter.</summary>
		public class FloatTypeConverterFactory : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// The base receives typeof(FloatTypeConverter), binding this reference to that
			/// converter.
			/// </summary>
			public FloatTypeConverterFactory() : base(typeof(FloatTypeConverter)) { }
		}
	}

	partial class GuidTypeConverter
	{
		/// <summary>The class reference of GuidTypeConverter.</summary>
		public class GuidTypeConverterFactory : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// Built from typeof(GuidTypeConverter), the reference GuidTypeConverter's static
			/// members upcast and forward.
			/// </summary>
			public GuidTypeConverterFactory() : base(typeof(GuidTypeConverter)) { }
		}
	}

	partial class ListTypeConverter
	{
		/// <summary>The class reference of ListTypeConverter.</summary>
		public class ListTypeConverterFactory : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// The base receives typeof(ListTypeConverter), so ListTypeConverter's static members
			/// resolve against that class.
			/// </summary>
			public ListTypeConverterFactory() : base(typeof(ListTypeConverter)) { }
		}
	}

	partial class ObjectTypeConverter
	{
		/// <summary>The class reference of ObjectTypeConverter.</summary>
		public class ObjectTypeConverterFactory : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// Built from typeof(ObjectTypeConverter), the last of the eight factories, each of
			/// which wraps only its own outer converter.
			/// </summary>
			public ObjectTypeConverterFactory() : base(typeof(ObjectTypeConverter)) { }
		}
	}
}
