/*
 * Declares EBoldBadColumnIndex, a subclass of EBoldInternal, so a handler for EBoldInternal or for
 * EcoException also catches it. Each constructor passes its arguments to the base unchanged, and
 * the static constructor initializes the BoldDefs unit type.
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
	public partial class EBoldBadColumnIndex : EBoldInternal
	{
		protected internal EBoldBadColumnIndex(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		public EBoldBadColumnIndex(string msg) : base(msg)
		{
		}
		
		/// <summary>
		/// The base formatted constructor builds the message from msg and args. Because a has no
		/// [Optional], C# callers must pass it explicitly.
		/// </summary>
		[Elrevia.Delphi.TIdentifierAttribute("CreateFmt")]
		public EBoldBadColumnIndex([In] string msg, object[] args, [In] [DefaultParameterValue(EcoException.EcoExceptionFlags.Default)] EcoException.EcoExceptionFlags a) : base(msg, args, a)
		{
		}
		
		public EBoldBadColumnIndex()
		{
		}
		
		public EBoldBadColumnIndex(string message, Exception inner) : base(message, inner)
		{
		}
		
		static EBoldBadColumnIndex()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDefs).TypeHandle);
		}
	}
}
