// Stand-in for the Delphi for .NET runtime (Elrevia.Delphi): the Delphi value types that .NET
// lacks (short strings and the one-, two- and four-byte booleans). Only the members the project
// calls.
namespace Elrevia.Delphi
{
    /// <summary>A Delphi short string: Data[0] holds the length, then at most 255 one-byte characters.</summary>
    public struct ShortString
    {
        public byte[] Data;
    }

    /// <summary>A one-byte Delphi boolean: zero is false, any other value true.</summary>
    public struct ByteBool
    {
        private readonly sbyte FValue;
        private ByteBool(sbyte value) { FValue = value; }
        public static explicit operator ByteBool(sbyte value) { return new ByteBool(value); }
        public static explicit operator sbyte(ByteBool value) { return value.FValue; }
    }

    /// <summary>A two-byte Delphi boolean: zero is false, any other value true.</summary>
    public struct WordBool
    {
        private readonly short FValue;
        private WordBool(short value) { FValue = value; }
        public static explicit operator WordBool(short value) { return new WordBool(value); }
        public static explicit operator short(WordBool value) { return value.FValue; }
    }

    /// <summary>A four-byte Delphi boolean: zero is false, any other value true.</summary>
    public struct LongBool
    {
        private readonly int FValue;
        private LongBool(int value) { FValue = value; }
        public static explicit operator LongBool(int value) { return new LongBool(value); }
        public static explicit operator int(LongBool value) { return value.FValue; }
    }
}
