/*
 * Provides BoxedSelf, a factory that records TBoxed's type handle and makes new TBoxed objects
 * through a parameterless CreateInstance; it sets no parent factory.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal
{
	[TUnitName("Elrevia.Eco.Internal.BoldPortTemp")]
	public partial class TBoxed
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class BoxedSelf : Elrevia.Delphi.DelphiClassRef
		{
			public BoxedSelf()
			{
				FInstanceTypeHandle = typeof(TBoxed).TypeHandle;
			}
			
			
			public virtual object CreateInstance()
			{
				object retVal = new TBoxed();
				return retVal;
			}
			
			
			static BoxedSelf()
			{
				Instance = new TBoxed.BoxedSelf();
			}
		}
	}
}
