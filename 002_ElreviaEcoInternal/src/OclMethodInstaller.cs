namespace Elrevia.Eco.Internal
{
	using System.Collections.Generic;
	using Elrevia.Delphi;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Ocl.Support;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// Makes the model's methods callable from OCL: each method the model marks callable becomes an
	/// operation of its name on its class, taking the method's parameters; query methods go to
	/// every OCL service, the others (which change objects) to the action language only.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldOcl")]
	public static class OclMethodInstaller
	{
		public static void InstallQueryMethods(ITypeService typeService, IEcoTypeSystem Model)
		{
			Install(typeService, Model, true);
		}

		public static void InstallNonQueryMethods(ITypeService typeService, IEcoTypeSystem Model)
		{
			Install(typeService, Model, false);
		}

		private static void Install(ITypeService typeService, IEcoTypeSystem Model, bool Queries)
		{
			for (int c = 0; c < Model.AllClasses.Count; c++)
			{
				IClass cls = Model.AllClasses[c];
				foreach (IMethod method in cls.EcoClass.AllMethods)
				{
					if ((method.IsQuery == Queries) && method.EcoMethod.IsEcoCallable && (method.EcoMethod.MethodInfo != null))
					{
						typeService.InstallOperation(new MethodOclOperation(cls, method));
					}
				}
			}
		}
	}

	/// <summary>A model method called as an OCL operation on an object of its class.</summary>
	internal class MethodOclOperation : OclOperationBase
	{
		private readonly IClass fClass;
		private readonly IMethod fMethod;

		public MethodOclOperation(IClass Class, IMethod Method)
		{
			fClass = Class;
			fMethod = Method;
		}

		protected override void Init()
		{
			var parameters = new List<IOclType> { Support.GetOclTypeFor(fClass) };
			foreach (IParameter parameter in fMethod.Parameters)
			{
				parameters.Add(Support.GetOclTypeFor(parameter.Type));
			}
			InternalInit(fMethod.Name, parameters.ToArray(), (fMethod.ReturnType == null) ? Support.AnyType : Support.GetOclTypeFor(fMethod.ReturnType));
			ModifiesSource = !fMethod.IsQuery;
		}

		public override void Evaluate(IOclOperationParameters Params)
		{
			IObject self = (IObject)Params.Values[0].Element;
			var args = new object[Params.Values.Length - 1];
			for (int i = 1; i < Params.Values.Length; i++)
			{
				args[i - 1] = (Params.Values[i].Element == null) ? null : Params.Values[i].Element.AsObject;
			}
			object result = fMethod.EcoMethod.MethodInfo.Invoke(self.AsObject, args);
			if (fMethod.ReturnType == null)
				Params.Result.SetReferenceElement(null);
			else
				Params.Result.SetOwnedElement(Support.CreateNewConstant(Support.GetOclTypeFor(fMethod.ReturnType), result));
		}
	}
}
