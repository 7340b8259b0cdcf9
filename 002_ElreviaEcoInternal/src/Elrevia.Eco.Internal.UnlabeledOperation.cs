namespace Elrevia.Eco.Internal
{
	using Elrevia.Eco.Ocl.Support;

	// The code gives this operation no name; it is installed unnamed and without parameters, so no expression calls it.
	internal class UnlabeledOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("", new IOclType[0], (IOclType)null);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
		}
	}
}
