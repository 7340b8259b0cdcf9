/*
 * Defines the exceptions raised for OCL errors. EBoldOCLError carries the expression text, a
 * position and a flag that records whether the position has been read. Its formatting constructor
 * can put the position in front of the message, and FixError later parses it back into fPosition,
 * which Position and ErrorPointer expose. Three subclasses differ only in type;
 * EBoldOCLInternalError also reports InternalError as true.
 */
namespace Elrevia.Eco.Internal
{
	using Elrevia.Eco.Internal.Units;
	using Elrevia.Eco.Exceptions;
	using Elrevia.Eco.Ocl.Support;
	using Elrevia.Delphi;
	using System;
	using System.Globalization;
	using System.Runtime.InteropServices;
	using System.Runtime.Serialization;

	[Serializable]
	[TUnitName("Elrevia.Eco.Internal.BoldOclError")]
	public partial class EBoldOCLError : EcoOclErrorException
	{
		/// <summary>
		/// Expression text that Expression returns; none of the constructors here fill it.
		/// </summary>
		public string OCL;
		public int fPosition;
		/// <summary>
		/// Set by FixError so that the message is parsed at most once.
		/// </summary>
		public bool ErrorFixed;

		public enum ErrorFlags : byte {Default, normal, efDoNotAddPos, aftError, aftNoLimit, apSemantic}
		/// <summary>
		/// Formats msg with args; args[0] is the position, which is put in front ("12: ...") for
		/// FixError to read back, unless the flags say the message carries it already.
		/// </summary>
		[TIdentifier("CreateFmt")]
		public EBoldOCLError([In] string msg, object[] args, [In, DefaultParameterValue(ErrorFlags.Default)] ErrorFlags flags) :
			base(((flags == ErrorFlags.Default || flags == ErrorFlags.normal) && args != null && args.Length > 0 && args[0] is int ? args[0] + ": " : "") + BoldUtils.Format(msg, args ?? new object[0]))
		{
		}

		protected internal EBoldOCLError(SerializationInfo info, StreamingContext context) : base(info, context) 
		{
		}
		/// <summary>
		/// Reads the integer in front of the first colon. For "12: ..." Pos returns the 1-based
		/// index 3, so the first two characters, "12", are parsed. When the text before the first
		/// colon is not an integer, the parse throws, the catch swallows it and the position stays
		/// at the 0 assigned first.
		/// </summary>
		public void FixError()
		{
			if (!ErrorFixed)
			{
				try
				{
					fPosition = 0;
					fPosition = int.Parse(Message.Substring(0, Math.Max(0, Elrevia.Delphi.Units.System.Pos(":", Message) - 1)), CultureInfo.InvariantCulture);
				}
				catch (Exception)
				{
					// no position in the message, it stays 0
				}
			}
			// Set whether or not parsing succeeded, so later calls keep the first result.
			ErrorFixed = true;
		}
			
		public override int Position
		{
			get
			{
				int Result;
				Result = fPosition;
				return Result;
			}
		}

		public override string Expression
		{
			get
			{
				string Result;
				Result = OCL;
				return Result;
			}
		}
		
		public string ErrorPointer()
		{
			string Result;
			// One space per unit of Position followed by a caret, e.g. Position 4 gives "    ^",
			// for printing under the expression text.
			Result = Elrevia.Delphi.Units.System.StringOfChar(' ', Position) + "^";
			return Result;
		}

		public override bool InternalError
		{
			get
			{
				bool Result;
				// False for ordinary OCL errors; EBoldOCLInternalError overrides this to report
				// true.
				Result = false;
				return Result;
			}
		}

		public EBoldOCLError(string msg) : 
			base(msg)
		{
		}
	}
	/// <summary>
	/// Reports InternalError as true; otherwise it behaves exactly like EBoldOCLError.
	/// </summary>
	[Serializable]
	[TUnitName("Elrevia.Eco.Internal.BoldOclError")]
	public class EBoldOCLInternalError : EBoldOCLError
	{
		public override bool InternalError
		{
			get
			{
				bool Result;
				Result = true;
				return Result;
			}
		}
		protected internal EBoldOCLInternalError(SerializationInfo info, StreamingContext context) : base(info, context) 
		{
		}
		public EBoldOCLInternalError(string msg) : 
			base(msg)
		{
		}

		[TIdentifier("CreateFmt")]
		public EBoldOCLInternalError([In] string msg, object[] args, [In, DefaultParameterValue(EBoldOCLError.ErrorFlags.Default)] EBoldOCLError.ErrorFlags flags) : 
			base(msg, args, flags) 
		{
		}
	}
	/// <summary>
	/// Adds no members; only its type sets it apart from EBoldOCLError.
	/// </summary>
	[Serializable]
	[TUnitName("Elrevia.Eco.Internal.BoldOclError")]
	public class EBoldOCLAbort : EBoldOCLError
	{
		protected internal EBoldOCLAbort(SerializationInfo info, StreamingContext context) : base(info, context) 
		{
		}
		public EBoldOCLAbort(string msg) : 
			base(msg)
		{
		}

		[TIdentifier("CreateFmt")]
		public EBoldOCLAbort([In] string msg, object[] args, [In, DefaultParameterValue(EBoldOCLError.ErrorFlags.Default)] EBoldOCLError.ErrorFlags flags) : 
			base(msg, args, flags) 
		{
		}
	}
	/// <summary>
	/// Adds no members; only its type sets it apart from EBoldOCLError.
	/// </summary>
	[Serializable]
	[TUnitName("Elrevia.Eco.Internal.BoldOclError")]
	public class EBoldOclRunTimeError : EBoldOCLError
	{
		protected internal EBoldOclRunTimeError(SerializationInfo info, StreamingContext context) : base(info, context) 
		{
		}
		public EBoldOclRunTimeError(string msg) : 
			base(msg)
		{
		}

		[TIdentifier("CreateFmt")]
		public EBoldOclRunTimeError([In] string msg, object[] args, [In, DefaultParameterValue(EBoldOCLError.ErrorFlags.Default)] EBoldOCLError.ErrorFlags flags) : 
			base(msg, args, flags) 
		{
		}
	}
}
