/*
 * Registers standard numeric conversions with an EcoTypeSystemImpl, keyed by source and target CLR
 * type. The five sealed converter classes declared here each unbox a value of one exact primitive
 * type and return it boxed as int or double. Install registers each converter instance for its
 * (source, target) pair: InstallConverter calls go from a narrower type to a wider one, and
 * InstallAssignConverter calls go from a wider type to a narrower one.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Delphi.Units;
    using Elrevia.Delphi;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.UmlRt;
    internal sealed class ByteToIntConverter : ITypeConverter
    {
        public object Convert(object value)
        {
            int result;
            // The unbox cast needs the argument to be boxed as exactly byte: a boxed int throws
            // InvalidCastException even when it is in range, and null throws
            // NullReferenceException. Example: byte 200 becomes int 200.
            result = (int)((byte)value);
            return result;
        }

    } // ByteToIntConverter

    internal sealed class ByteToDoubleConverter : ITypeConverter
    {
        public object Convert(object value)
        {
            double result;
            // Every byte value (0 to 255) has an exact double, so this conversion never rounds.
            result = (double)((byte)value);
            return result;
        }

    } // ByteToDoubleConverter

    internal sealed class SByteToIntConverter : ITypeConverter
    {
        public object Convert(object value)
        {
            int result;
            // Sign extension keeps negative values, so sbyte -1 becomes int -1 and not 255.
            result = (int)((sbyte)value);
            return result;
        }

    } // SByteToIntConverter

    internal sealed class SByteToDoubleConverter : ITypeConverter
    {
        public object Convert(object value)
        {
            double result;
            // sbyte -128 becomes -128.0 exactly, because every sbyte value has an exact double.
            result = (double)((sbyte)value);
            return result;
        }

    } // SByteToDoubleConverter

    internal sealed class ShortToIntConverter : ITypeConverter
    {
        public object Convert(object value)
        {
            int result;
            // The unbox is to short, so a boxed ushort or int is rejected. The value short -32768
            // stays -32768 as an int.
            result = (int)((short)value);
            return result;
        }

    } // ShortToIntConverter

    [TUnitName("Elrevia.Eco.Internal.StdTypeConverters")]
    public class StdTypeConverterInstaller
    {
        /// <summary>
        /// Each call registers a new converter instance for one ordered pair of types, and no pair
        /// appears twice. The last seven calls use InstallAssignConverter and run from wider to
        /// narrower types, such as int to sbyte, double to float and long to int.
        /// </summary>
        public static void Install(EcoTypeSystemImpl TypeSystem)
        {
            TypeSystem.InstallConverter(typeof(byte), typeof(int), new ByteToIntConverter());
            TypeSystem.InstallConverter(typeof(byte), typeof(double), new ByteToDoubleConverter());
            TypeSystem.InstallConverter(typeof(sbyte), typeof(int), new SByteToIntConverter());
            TypeSystem.InstallConverter(typeof(sbyte), typeof(double), new SByteToDoubleConverter());
            TypeSystem.InstallConverter(typeof(short), typeof(int), new ShortToIntConverter());
            TypeSystem.InstallConverter(typeof(short), typeof(double), new Int16ToDoubleConverter());
            TypeSystem.InstallConverter(typeof(ushort), typeof(int), new UInt16ToInt32Converter());
            TypeSystem.InstallConverter(typeof(ushort), typeof(double), new UInt16ToDoubleConverter());
            TypeSystem.InstallConverter(typeof(int), typeof(double), new Int32ToDoubleConverter());
            TypeSystem.InstallConverter(typeof(int), typeof(long), new Int32ToInt64Converter());
            TypeSystem.InstallConverter(typeof(uint), typeof(long), new UInt32ToInt64Converter());
            TypeSystem.InstallConverter(typeof(uint), typeof(double), new UInt32ToDoubleConverter());
            TypeSystem.InstallConverter(typeof(long), typeof(double), new Int64ToDoubleConverter());
            // A float cannot hold every int exactly. For example, 16,777,217 cannot be stored as a
            // float because its 24-bit significand is too small.
            TypeSystem.InstallConverter(typeof(int), typeof(float), new Int32ToSingleConverter());
            TypeSystem.InstallConverter(typeof(float), typeof(double), new SingleToDoubleConverter());
            // These assignment pairs have narrower targets than sources, so an int such as 300 has
            // no exact sbyte or byte value.
            TypeSystem.InstallAssignConverter(typeof(int), typeof(sbyte), new SByteConverter());
            TypeSystem.InstallAssignConverter(typeof(int), typeof(byte), new ByteConverter());
            TypeSystem.InstallAssignConverter(typeof(int), typeof(short), new Int16Converter());
            TypeSystem.InstallAssignConverter(typeof(int), typeof(ushort), new UInt16Converter());
            TypeSystem.InstallAssignConverter(typeof(double), typeof(float), new DoubleToSingleConverter());
            TypeSystem.InstallAssignConverter(typeof(long), typeof(int), new Int64ToInt32Converter());
            TypeSystem.InstallAssignConverter(typeof(long), typeof(uint), new Int64ToUInt32Converter());
        }
    } // StdTypeConverterInstaller
} // Elrevia.Eco.Internal
