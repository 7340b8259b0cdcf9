using System.Reflection;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Framework
{
	/// <summary>
	/// OclDerivedMember is a subclass of DerivedMember that uses the OCL Service to evaluate the derived feature.
	/// </summary>
	internal sealed class OclDerivedMember: DerivedMember
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="manager">DerivedMemberManager that is using this DerivedMember</param>
		/// <param name="obj">Root object.</param>
		/// <param name="member">The IStructuralFeature that should be derived</param>
		public OclDerivedMember(DerivedMemberManager manager, IObjectInstance obj, IStructuralFeature member) : base(manager, obj, member)
		{
		}

		/// <summary>
		/// Perform the derivation and optionally subscribe (only done when the object is not in state Deleted).
		/// </summary>
		/// <param name="subscribe">the boolean value is false if the object is in state Deleted</param>
		protected override void DoDeriveAndSubscribe(bool subscribe)
		{
			IOclService ocl = rootObj.ServiceProvider.GetEcoService(typeof(IOclService)) as IOclService;
			IElement value = ocl.EvaluateAndSubscribe(rootObj, rootObj.UmlClass.EcoClass.GetDerivationOcl(member),
					subscribe ? ReevaluateSubscriber : null, subscribe ? ResubscribeSubscriber : null);
			// A null element leaves val holding its previous value rather than clearing it.
			if (value != null)
			{
				// Only non-null primitive results are converted to the attribute's declared type;
				// objects, collections and null values are stored exactly as the evaluation
				// returned them.
				if (value.UmlType is IPrimitiveType && value.AsObject != null)
					val = ((IPrimitiveType)value.UmlType).EcoPrimitiveType.AssignConvertAsObject(value.AsObject, member.Type_);
				else
					val = value.AsObject;
			}
		}
	}

	/// <summary>
	/// CodeDerivedMember is a subclass of DerivedMember that uses the code generated DeriveAndSubscribeMethod to evaluate 
	/// the derived feature.
	/// </summary>
	internal sealed class CodeDerivedMember: DerivedMember
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="manager">DerivedMemberManager that is using this DerivedMember</param>
		/// <param name="obj">The object holding the feature</param>
		/// <param name="member">The IStructuralFeature that should be derived</param>
		public CodeDerivedMember(DerivedMemberManager manager, IObjectInstance obj, IStructuralFeature member) : base(manager, obj, member)
		{
		}

		/// <summary>
		/// Perform the derivation and optionally subscribe (only done when the object is not in state Deleted).
		/// </summary>
		/// <param name="subscribe">the boolean value is false if the object is in state Deleted</param>
		protected override void DoDeriveAndSubscribe(bool subscribe)
		{
			MethodInfo methodInfo = member.EcoStructuralFeature.DeriveAndSubscribeMethod;

			// Without a generated method val keeps its previous value.
			if (methodInfo != null)
			{
				// The argument order must match the generated method's parameters: the reevaluate
				// subscriber first, then the resubscribe subscriber.
				object[] args = new object[]{subscribe ? ReevaluateSubscriber : null, subscribe ? ResubscribeSubscriber : null};
				// Exceptions thrown by the generated method arrive wrapped in a
				// TargetInvocationException.
				val = methodInfo.Invoke(rootObj.AsObject, args);
			}
		}
	}
}
