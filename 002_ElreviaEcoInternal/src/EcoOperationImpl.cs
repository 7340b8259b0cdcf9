/*
 * Exposes a model operation to the Eco runtime by wrapping its MethodImpl. Reflection info,
 * trigger data and callability are read from the owner on each request. The activity body and the
 * precondition are built from the owner's tagged values the first time they are asked for, and are
 * kept after that. The Id comes from the owner through EcoFeatureImpl.OwningFeature.
 */
using Elrevia.Delphi;

using System.Reflection;
using Elrevia.Eco.UmlRt;


namespace Elrevia.Eco.Internal
{
	[Delphi.TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
	public sealed class
		EcoOperationImpl :
		EcoFeatureImpl,
		Elrevia.Eco.UmlRt.IEcoMethod
	{
		/// <summary>
		/// Owning operation; every member reads from it.
		/// </summary>
		private MethodImpl fOwner;
		/// <summary>
		/// Cached activity; it stays null until a non-empty Body tag has been found.
		/// </summary>
		private Elrevia.Eco.UmlRt.IActivity fImplementation;
		/// <summary>
		/// Cached precondition; it stays null until a non-empty Precondition tag has been found.
		/// </summary>
		private Elrevia.Eco.UmlRt.IExpression fPrecondition;

		public EcoOperationImpl (MethodImpl Owner) : base()
		{
			this.fOwner = Owner;
		}

		MethodInfo global::Elrevia.Eco.UmlRt.IEcoMethod.MethodInfo { get { return get_MethodInfo(); } }
		public MethodInfo get_MethodInfo ()
		{
			MethodInfo result = this.fOwner.MethodInfo;
			return result;
		}

		bool global::Elrevia.Eco.UmlRt.IEcoMethod.IsTrigger { get { return get_IsTrigger(); } }
		public bool get_IsTrigger ()
		{
			// Read from the tagged values on each call, not cached.
			bool result = Elrevia.Eco.UmlRt.EcoTaggedValues.IsTrigger.GetValue (this.fOwner.get_TaggedValues ());
			return result;
		}

        bool global::Elrevia.Eco.UmlRt.IEcoMethod.IsEcoCallable { get { return get_IsEcoCallable(); } }
        public bool get_IsEcoCallable()
        {
            var result = fOwner.IsEcoCallable;
            return result;
        }

		Elrevia.Eco.UmlRt.IMethodTrigger global::Elrevia.Eco.UmlRt.IEcoMethod.Trigger { get { return get_Trigger(); } }
		public Elrevia.Eco.UmlRt.IMethodTrigger get_Trigger ()
		{
			Elrevia.Eco.UmlRt.IMethodTrigger result = this.fOwner.Trigger;
			return result;
		}

		/// <summary>
		/// True when the method has an activity body; the activity is built through
		/// get_Implementation if it was not built yet.
		/// </summary>
		bool Elrevia.Eco.UmlRt.IEcoMethod.IsImplementedAsActivity {
			get {
				bool result = this.get_Implementation () != null;
				return result;
			}
		}

		Elrevia.Eco.UmlRt.IActivity global::Elrevia.Eco.UmlRt.IEcoMethod.Implementation { get { return get_Implementation(); } }
		public Elrevia.Eco.UmlRt.IActivity get_Implementation ()
		{
			Elrevia.Eco.UmlRt.IActivity result;
			// When the Body tag is empty, nothing is stored and the tag is read again on the next
			// call. Once an activity is built, later changes to the tag are not seen. GetValue is
			// given string.Empty as its fallback.
			if ((this.fImplementation == null))
			{
				string implementationProgram = Elrevia.Eco.UmlRt.EcoTaggedValues.Body.GetValue (this.fOwner.get_TaggedValues (), string.Empty);
				if ((Elrevia.Delphi.Units.System.StringCompare (implementationProgram, string.Empty) != 0))
				{
					this.fImplementation = new Elrevia.Eco.Internal.OclActivityImpl (implementationProgram);
				} 
			}
			result = this.fImplementation;
			return result;
		}

		Elrevia.Eco.UmlRt.IExpression global::Elrevia.Eco.UmlRt.IEcoMethod.Precondition { get { return get_Precondition(); } }
		public Elrevia.Eco.UmlRt.IExpression get_Precondition ()
		{
			Elrevia.Eco.UmlRt.IExpression result;
			// Uses the same lazy pattern as get_Implementation, with the Precondition tag and an
			// OclExpressionImpl.
			if ((this.fPrecondition == null))
			{
				string preconditionProgram = Elrevia.Eco.UmlRt.EcoTaggedValues.Precondition.GetValue (this.fOwner.get_TaggedValues (), string.Empty);
				if ((Elrevia.Delphi.Units.System.StringCompare (preconditionProgram, string.Empty) != 0))
				{
					this.fPrecondition = new Elrevia.Eco.Internal.OclExpressionImpl (preconditionProgram);
				} 
			}
			result = this.fPrecondition;
			return result;
		}

		protected override UmlFeatureImpl OwningFeature ()
		{
			UmlFeatureImpl result = this.fOwner;
			return result;
		}

		string global::Elrevia.Eco.UmlRt.IEcoFeature.Id { get { return get_Id(); } }
		/// <summary>
		/// Hides the base method and forwards to it, so the IEcoFeature.Id view on this class
		/// returns the owner's Id.
		/// </summary>
		public new string get_Id ()
		{
			string result = base.get_Id();
			return result;
		}

static EcoOperationImpl()
{
global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
}
}
}
