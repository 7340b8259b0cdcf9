using Elrevia.Delphi;

namespace EvsaTo.JaldeNo
{
	public partial class TSystemDefaults
	{
		/// <summary>
		/// The class reference of TSystemDefaults: the Self its class methods (ClassName, ClassParent, ...) take.
		/// </summary>
		public class h : __na21253d601aa31a4612b438b
		{
			public h()
			{
				FInstanceTypeHandle = typeof(TSystemDefaults).TypeHandle;
			}
		}
	}
}
