/*
 * Holds one reason why an object cannot be deleted: the object and the association end involved,
 * both fixed at construction and exposed read-only through Obj and AssociationEnd.
 */
using System.Runtime.CompilerServices;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlRt;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;

namespace Elrevia.Eco.Internal
{
	[TUnitName("Elrevia.Eco.Internal.FrontsidePolicy")]
	public class NonDeletableReason : INonDeletableReason
	{
		internal IObject fObject;

		internal IAssociationEnd fAssociationEnd;

		/// <summary>
		/// Runs FrontsidePolicy's static constructor first, as the other policy classes do.
		/// </summary>
		static NonDeletableReason()
		{
			RuntimeHelpers.RunClassConstructor(typeof(FrontsidePolicy).TypeHandle);
		}

		public NonDeletableReason(IObject obj, IAssociationEnd associationEnd)
		{
			fObject = obj;
			fAssociationEnd = associationEnd;
		}

		public IObject Obj
		{
			get
			{
				IObject result = fObject;
				return result;
			}
		}

		public IAssociationEnd AssociationEnd
		{
			get
			{
				IAssociationEnd result = fAssociationEnd;
				return result;
			}
		}
	}
}
