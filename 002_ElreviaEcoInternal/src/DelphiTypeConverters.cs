/*
 * Registers two-way converters between Delphi types and .NET String or Boolean on an ECO type
 * system, and defines converters that unbox one numeric type and return it cast to another.
 * Install adds a pair only for Delphi types the type system knows as simple types; each converter
 * class needs a boxed value of one exact type.
 */
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.UmlRt;
using System;
using System.ComponentModel;
using System.Security;
namespace Elrevia.Eco.Internal
{
	[TUnitName("Elrevia.Eco.Internal.DelphiTypeConverters")]
	public class DelphiTypeConverterInstaller
	{ 
		/// <summary>
		/// For each Delphi type the type system already holds, this installs one converter toward
		/// the .NET type and one back; types it lacks are skipped.
		/// </summary>
		public static void Install(EcoTypeSystemImpl TypeSystem)
		{
			if (TypeSystem.SimpleTypes.GetSimpleTypeImplByType(typeof(Elrevia.Delphi.ShortString)) != null)
			{
				TypeSystem.InstallConverter(typeof(Elrevia.Delphi.ShortString), typeof(System.String), new Elrevia.Eco.Internal.ListTypeConverter());
				TypeSystem.InstallConverter(typeof(System.String), typeof(Elrevia.Delphi.ShortString), new Elrevia.Eco.Internal.DateTypeConverter());
			}
			if (TypeSystem.SimpleTypes.GetSimpleTypeImplByType(typeof(Elrevia.Delphi.ByteBool)) != null)
			{
				TypeSystem.InstallConverter(typeof(Elrevia.Delphi.ByteBool), typeof(System.Boolean), new Elrevia.Eco.Internal.EnumTypeConverter());
				TypeSystem.InstallConverter(typeof(System.Boolean), typeof(Elrevia.Delphi.ByteBool), new Elrevia.Eco.Internal.GuidTypeConverter());
			}
			if (TypeSystem.SimpleTypes.GetSimpleTypeImplByType(typeof(Elrevia.Delphi.WordBool)) != null)
			{
				TypeSystem.InstallConverter(typeof(Elrevia.Delphi.WordBool), typeof(System.Boolean), new Elrevia.Eco.Internal.DecimalTypeConverter());
				TypeSystem.InstallConverter(typeof(System.Boolean), typeof(Elrevia.Delphi.WordBool), new Elrevia.Eco.Internal.ObjectTypeConverter());
			}
			if (TypeSystem.SimpleTypes.GetSimpleTypeImplByType(typeof(Elrevia.Delphi.LongBool)) != null)
			{
				TypeSystem.InstallConverter(typeof(Elrevia.Delphi.LongBool), typeof(System.Boolean), new Elrevia.Eco.Internal.ArrayTypeConverter());
				TypeSystem.InstallConverter(typeof(System.Boolean), typeof(Elrevia.Delphi.LongBool), new Elrevia.Eco.Internal.FloatTypeConverter());
			}
		}
	}
	
	internal sealed class Int64ToInt32Converter : ITypeConverter
	{
		public Object Convert(Object value)
		{
			// The unbox needs a boxed Int64 exactly: a boxed Int32 throws InvalidCastException and
			// null throws NullReferenceException. In an unchecked context the high bits are
			// dropped, so 4294967297L gives 1.
			Object result = (int)(((System.Int64)value));
			return result;
		}
	}
	
	internal sealed class DoubleToSingleConverter : ITypeConverter
	{
		public Object Convert(Object value)
		{
			System.Single single = (System.Single)(((System.Double)value));
			// A double beyond float range becomes infinity, so 1e39 throws here, as does NaN
			// input; 1e-50 instead becomes 0 and passes.
			if (System.Single.IsNaN(single) || System.Single.IsInfinity(single))
				throw new OverflowException();
			Object result = single;
			return result;
		}
	}
	
	internal sealed class UInt16Converter : ITypeConverter
	{
		public Object Convert(Object value)
		{
			// In an unchecked context the value wraps, so -1 gives 65535.
			Object result = (System.UInt16)(((System.Int32)value));
			return result;
		}
	}
	
	internal sealed class Int16Converter : ITypeConverter
	{
		public Object Convert(Object value)
		{
			// 40000 wraps to -25536 in an unchecked context.
			Object result = (System.Int16)(((System.Int32)value));
			return result;
		}
	}
	
	internal sealed class ByteConverter : ITypeConverter
	{
		public Object Convert(Object value)
		{
			// 300 wraps to 44 in an unchecked context.
			Object result = (Byte)(((System.Int32)value));
			return result;
		}
	}
	
	internal sealed class SByteConverter : ITypeConverter
	{
		public Object Convert(Object value)
		{
			// 200 wraps to -56 in an unchecked context.
			Object result = (System.SByte)(((System.Int32)value));
			return result;
		}
	}
	
	internal sealed class SingleToDoubleConverter : ITypeConverter
	{
		public Object Convert(Object value)
		{
			// Every float value fits in a double, so this widening cannot lose precision.
			Object result = (System.Double)(((System.Single)value));
			return result;
		}
	}
	
	internal sealed class Int64ToUInt32Converter : ITypeConverter
	{
		public Object Convert(Object value)
		{
			// In an unchecked context -1L gives 4294967295.
			Object result = (uint)(((System.Int64)value));
			return result;
		}
	}
	
}
