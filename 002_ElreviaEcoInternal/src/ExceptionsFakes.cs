/*
 * Pairs each exception class with a nested factory object that constructs it through
 * CreateInstance overloads mirroring the exception's constructors: none, a message, a message with
 * arguments and flags, a message with an inner exception, and serialization data. Each factory
 * records its exception's type handle. The factories of derived exceptions link to their base
 * exception's factory through FClassParent: EBoldBadColumnIndex chains to EBoldInternal, which,
 * like EcoCreateSchemaAborted, chains to EcoException. One factory object per class is kept in
 * Instance, set by each static constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.Exceptions;

namespace Elrevia.Eco.Internal
{
	public partial class EcoException : Elrevia.Eco.Exceptions.EcoException
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class EcoExceptionFactory : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// The root factory sets only the type handle and no FClassParent. Its EcoException
			/// derives from the EcoException of Elrevia.Eco.Exceptions, a type with the same name
			/// in another namespace, which is why the base is written fully qualified.
			/// </summary>
			public EcoExceptionFactory()
			{
				FInstanceTypeHandle = typeof(EcoException).TypeHandle;
			}
			
			
			/// <summary>
			/// protected internal limits this overload to subclasses and this assembly; it rebuilds
			/// an exception from serialized data.
			/// </summary>
			protected internal virtual object CreateInstance(SerializationInfo info, StreamingContext context)
			{
				object retVal = new EcoException(info, context);
				return retVal;
			}
			
			public virtual object CreateInstance(string msg)
			{
				object retVal = new EcoException(msg);
				return retVal;
			}
			
			/// <summary>
			/// DefaultParameterValue gives the flags a default of default(EcoExceptionFlags) for
			/// callers that honor optional-parameter metadata; msg, args and flags go unchanged to
			/// the constructor.
			/// </summary>
			public virtual object CreateInstanceWithArgs([In] string msg, object[] args, [In, DefaultParameterValue(default(EcoExceptionFlags))] EcoExceptionFlags a)
			{
				object retVal = new EcoException(msg, args, a);
				return retVal;
			}
			
			public virtual object CreateInstance()
			{
				object retVal = new EcoException();
				return retVal;
			}
			
			/// <summary>
			/// Keeps the inner exception with the new one, so the original failure can still be
			/// reached.
			/// </summary>
			public virtual object CreateInstance(string message, Exception inner)
			{
				object retVal = new EcoException(message, inner);
				return retVal;
			}
			
			
			static EcoExceptionFactory()
			{
				Instance = new EcoException.EcoExceptionFactory();
			}
		}
	}
	
	public partial class EBoldInternal : EcoException
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class EBoldInternalFactory : EcoException.EcoExceptionFactory
		{
			public EBoldInternalFactory()
			{
				FInstanceTypeHandle = typeof(EBoldInternal).TypeHandle;
				// Links to the root factory's Instance as it stands when this constructor runs.
				FClassParent = EcoException.EcoExceptionFactory.Instance;
			}
			
			
			protected internal virtual object CreateInstance(SerializationInfo info, StreamingContext context)
			{
				object retVal = new EBoldInternal(info, context);
				return retVal;
			}
			
			public virtual object CreateInstance(string msg)
			{
				object retVal = new EBoldInternal(msg);
				return retVal;
			}
			
			public virtual object CreateInstanceWithArgs([In] string msg, object[] args, [In, DefaultParameterValue(default(EcoExceptionFlags))] EcoExceptionFlags a)
			{
				object retVal = new EBoldInternal(msg, args, a);
				return retVal;
			}
			
			public virtual object CreateInstance()
			{
				object retVal = new EBoldInternal();
				return retVal;
			}
			
			public virtual object CreateInstance(string message, Exception inner)
			{
				object retVal = new EBoldInternal(message, inner);
				return retVal;
			}
			
			
			static EBoldInternalFactory()
			{
				Instance = new EBoldInternal.EBoldInternalFactory();
			}
		}
	}
	
	public partial class EBoldBadColumnIndex : EBoldInternal
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class EBoldBadColumnIndexFactory : EBoldInternal.EBoldInternalFactory
		{
			public EBoldBadColumnIndexFactory()
			{
				FInstanceTypeHandle = typeof(EBoldBadColumnIndex).TypeHandle;
				// EBoldBadColumnIndex's factory chains to EBoldInternal's, mirroring the exception
				// hierarchy instead of going straight to the root.
				FClassParent = EBoldInternal.EBoldInternalFactory.Instance;
			}
			
			
			protected internal virtual object CreateInstance(SerializationInfo info, StreamingContext context)
			{
				object retVal = new EBoldBadColumnIndex(info, context);
				return retVal;
			}
			
			public virtual object CreateInstance(string msg)
			{
				object retVal = new EBoldBadColumnIndex(msg);
				return retVal;
			}
			
			public virtual object CreateInstanceWithArgs([In] string msg, object[] args, [In, DefaultParameterValue(default(EcoExceptionFlags))] EcoExceptionFlags a)
			{
				object retVal = new EBoldBadColumnIndex(msg, args, a);
				return retVal;
			}
			
			public virtual object CreateInstance()
			{
				object retVal = new EBoldBadColumnIndex();
				return retVal;
			}
			
			public virtual object CreateInstance(string message, Exception inner)
			{
				object retVal = new EBoldBadColumnIndex(message, inner);
				return retVal;
			}
			
			
			static EBoldBadColumnIndexFactory()
			{
				Instance = new EBoldBadColumnIndex.EBoldBadColumnIndexFactory();
			}
		}
	}
	
	public partial class EcoCreateSchemaAborted : EcoException
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class EcoCreateSchemaAbortedFactory : EcoException.EcoExceptionFactory
		{
			public EcoCreateSchemaAbortedFactory()
			{
				FInstanceTypeHandle = typeof(EcoCreateSchemaAborted).TypeHandle;
				// EcoCreateSchemaAborted derives directly from EcoException, so its factory links
				// to the root factory.
				FClassParent = EcoException.EcoExceptionFactory.Instance;
			}
			
			
			protected internal virtual object CreateInstance(SerializationInfo info, StreamingContext context)
			{
				object retVal = new EcoCreateSchemaAborted(info, context);
				return retVal;
			}
			
			public virtual object CreateInstance(string msg)
			{
				object retVal = new EcoCreateSchemaAborted(msg);
				return retVal;
			}
			
			public virtual object CreateInstanceWithArgs([In] string msg, object[] args, [In, DefaultParameterValue(default(EcoExceptionFlags))] EcoExceptionFlags a)
			{
				object retVal = new EcoCreateSchemaAborted(msg, args, a);
				return retVal;
			}
			
			public virtual object CreateInstance()
			{
				object retVal = new EcoCreateSchemaAborted();
				return retVal;
			}
			
			public virtual object CreateInstance(string message, Exception inner)
			{
				object retVal = new EcoCreateSchemaAborted(message, inner);
				return retVal;
			}
			
			
			static EcoCreateSchemaAbortedFactory()
			{
				Instance = new EcoCreateSchemaAborted.EcoCreateSchemaAbortedFactory();
			}
		}
	}
}
