/*
 * Converts Int64 values to and from hex text in which every character is shifted up 20 code
 * points; the two static methods reverse each other.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System;
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using EvsaTo.JaldeNo;
    
    public sealed class Registration
    {
        private RegistrationType RegistrationType;
        
        private TRegistration TRegistration;
        
        private TRegistrationData TRegistrationData;
        
        /// <summary>
        /// Shifts each character down 20 and parses the result as base 16; empty, unparseable or
        /// over-long input yields 0, so "DDZZ" becomes "00FF", which is 255.
        /// </summary>
        public static long ShiftHexToInt64(string Value)
        {
            int I;
            int Stop;
            long Result = 0;
            if (Value.Length != 0)
            {
                char[] Chars = Value.ToCharArray();
                for (Stop = Value.Length, I = 1; I <=  Stop; I++) {
                    Chars[I - 1] = (char) (Chars[I - 1] - 20);
                }
                Value = new string(Chars);
                try 
                {
                    Result = Convert.ToInt64(Value, 16);
                }
                catch (Exception)
                {
                    Result = 0;
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Pads the uppercase hex to Digits with leading zeros, never truncating, then shifts each
        /// character up 20, so 255 with Digits 4 gives "00FF" and then "DDZZ".
        /// </summary>
        public static string Int64ToShiftHex(long Value, int Digits)
        {
            int I;
            int Stop;
            string Result = Convert.ToString(Value, 16).ToUpper();
            while (Result.Length < Digits)
            {
                Result = "0" + Result;
            }
            char[] Chars = Result.ToCharArray();
            for (Stop = Result.Length, I = 1; I <= Stop; I++) {
                Chars[I - 1] = (char) (Chars[I - 1] + 20);
            }
            Result = new string(Chars);
            return Result;
        }
    }
}
