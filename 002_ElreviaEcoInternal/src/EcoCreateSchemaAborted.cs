/*
 * Declares EcoCreateSchemaAborted, which derives directly from EcoException and not from
 * EBoldInternal, so a handler for EBoldInternal does not catch it. Each constructor passes its
 * arguments through to the base, and the static constructor initializes the BoldDefs unit type.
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
	public partial class EcoCreateSchemaAborted : EcoException
	{
		protected internal EcoCreateSchemaAborted(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		public EcoCreateSchemaAborted(string msg) : base(msg)
		{
		}
		
		/// <summary>
		/// Without [Optional], C# callers must pass a explicitly. The message is built from msg and
		/// args.
		/// </summary>
		[Elrevia.Delphi.TIdentifierAttribute("CreateFmt")]
		public EcoCreateSchemaAborted([In] string msg, object[] args, [In] [DefaultParameterValue(EcoException.EcoExceptionFlags.Default)] EcoException.EcoExceptionFlags a) : base(msg, args, a)
		{
		}
		
		public EcoCreateSchemaAborted()
		{
		}
		
		public EcoCreateSchemaAborted(string message, Exception inner) : base(message, inner)
		{
		}
		
		static EcoCreateSchemaAborted()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDefs).TypeHandle);
		}
	}
}
