/*
 * Declares EBoldInternal, an EcoException subclass that is also the base of EBoldBadColumnIndex.
 * Its constructors pass straight through to EcoException, and its static constructor initializes
 * the BoldDefs unit type.
 */
using System;
using Elrevia.Delphi;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Elrevia.Eco.Internal
{
	[Serializable()]
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldDefs")]
	public partial class EBoldInternal : EcoException
	{
		protected internal EBoldInternal(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		public EBoldInternal(string msg) : base(msg)
		{
		}
		
		/// <summary>
		/// With [Optional] added to DefaultParameterValue, C# callers can leave out a and get
		/// EcoExceptionFlags.Default.
		/// </summary>
		[Elrevia.Delphi.TIdentifierAttribute("CreateFmt")]
		public EBoldInternal([In] string msg, object[] args, [In] [Optional] [DefaultParameterValue(EcoException.EcoExceptionFlags.Default)] EcoException.EcoExceptionFlags a) : base(msg, args, a)
		{
		}
		
		public EBoldInternal()
		{
		}
		
		public EBoldInternal(string message, Exception inner) : base(message, inner)
		{
		}
		
		static EBoldInternal()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDefs).TypeHandle);
		}
	}
}
