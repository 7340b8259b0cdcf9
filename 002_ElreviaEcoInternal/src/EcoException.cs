/*
 * Declares the internal EcoException, which extends Elrevia.Eco.Exceptions.EcoException and is the
 * base of the other exceptions here. Its formatted constructor replaces a null args with an empty
 * array and passes msg and args through BoldUtils.Format to build the base message. Its static
 * constructor initializes the BoldDefs unit type.
 */
using System;
using Elrevia.Delphi;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace Elrevia.Eco.Internal
{
	[Serializable()]
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldDefs")]
	public partial class EcoException : Elrevia.Eco.Exceptions.EcoException
	{
		/// <summary>
		/// Flags passed to the formatted-message constructors of the derived exceptions.
		/// </summary>
		public enum EcoExceptionFlags : byte
		{
			/// <summary>
			/// Default is the first member, with value 0, so default(EcoExceptionFlags) is Default.
			/// The underlying byte keeps each flag to one byte.
			/// </summary>
			Default,
			None,
			Create,
		}
		
		protected internal EcoException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		public EcoException(string msg) : base(msg)
		{
		}
		
		public EcoException()
		{
		}

		/// <summary>The message is msg formatted with args.</summary>
		public EcoException(string msg, object[] args, EcoExceptionFlags a) : base(Elrevia.Eco.Internal.Units.BoldUtils.Format(msg, args ?? new object[0]))
		{
		}
		
		public EcoException(string message, Exception inner) : base(message, inner)
		{
		}
		
		static EcoException()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDefs).TypeHandle);
		}
	}
}
