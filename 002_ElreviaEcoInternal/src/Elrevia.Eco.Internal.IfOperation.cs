namespace Elrevia.Eco.Internal
{
	using Elrevia.Eco.Ocl.Support;

	/// <summary>
	/// if c then a else b endif: the parser makes the operation "if" of the three parts; the evaluator
	/// visits the condition and only the branch it picks, and this gives that branch's value.
	/// </summary>
	[EcoOclOperationResourcedHelp("Elrevia.Eco.Internal.BoldOclConst:OclHelpif")]
	internal class IfOperation : OclOperationBase
	{
		protected override void Init()
		{
			InternalInit("if", new IOclType[] { Support.BooleanType, null, null }, OclResultTypeDeduceMethod.LeastCommonType_FirstAndSecondParam);
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			// A null condition counts as false, as the evaluator reads it.
			bool condition = (Params.Values[0].Element != null) && Support.GetAsBoolean(Params.Values[0]);
			IOclValue chosen = Params.Values[condition ? 1 : 2];
			// A simple value of another type than the common one (0 where the other branch is Real)
			// is converted to it, so the column reads one type whichever branch is taken.
			if ((chosen.Element != null) && Params.Result.OclType.IsSimpleType() && !chosen.OclType.IsSameType(Params.Result.OclType))
				Params.Result.SetOwnedElement(Support.CreateNewConstant(Params.Result.OclType, Support.ConvertElement(Params.Result.OclType, chosen.Element)));
			else
				Support.TransferOrClone(chosen, Params.Result);
		}
	}
}
