/*
 * Base for per-member policies. Each instance pairs one structural feature with the
 * ClassFrontsidePolicy of its class, and reaches the cache and persistence handler through that
 * owner. Subclasses supply how a member value is read and written. The shared methods load an
 * invalid member from the database, mark a changed persistent member as modified, and decide
 * whether a member may be edited.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Eco.Cache;
using Elrevia.Eco.UmlRt;
using System.Globalization;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;

namespace Elrevia.Eco.Internal
{
	[TUnitName("Elrevia.Eco.Internal.FrontsidePolicy")]
	public abstract class MemberFrontsidePolicy
	{
		private ClassFrontsidePolicy fOwner;

		private IStructuralFeature fFeature;

		public abstract void ApplyMemberValue(Locator locator, object value, bool CallerStateMachine);

		public abstract object RetrieveMemberValue(Locator locator);

		protected void ThrowException(string method)
		{
			throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sMemberFailureMessage"), new object[]
			{
				method,
				Feature.Owner.Name,
				Feature.Name
			}));
		}

		public MemberFrontsidePolicy(IStructuralFeature feature, ClassFrontsidePolicy owner)
		{
			fFeature = feature;
			fOwner = owner;
		}

		/// <summary>
		/// Fetches only when the member's persistence state is Invalid; any other state leaves the
		/// cached value as it is.
		/// </summary>
		public void EnsureContentsCurrent(Locator locator)
		{
			if (GetCache().GetMemberPersistenceState(locator, Feature) == PersistenceState.Invalid)
			{
				MakeDbCurrent(locator);
			}
		}

		/// <summary>
		/// Only objects with a storable id can be fetched; any other object throws EBoldInternal
		/// naming its class. A ToLinkObject association end is fetched through its main association
		/// end.
		/// </summary>
		public void MakeDbCurrent(Locator locator)
		{
			if (GetCache().GetIdByLocator(locator).IsStorable)
			{
				if ((Feature is IAssociationEnd) && (((IAssociationEnd)Feature).AssociationEndKind == AssociationEndKind.ToLinkObject))
				{
					Owner.Owner.PersistenceHandler.Fetch(locator, (IStructuralFeature)((IAssociationEnd)Feature).EcoAssociationEnd.MainAssociationEnd);
				}
				else
				{
					Owner.Owner.PersistenceHandler.Fetch(locator, Feature);
				}
			}
			else
			{
				throw new EBoldInternal(Elrevia.Delphi.Units.System.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sObjectIDIsInternal"), new object[]
				{
					((DefaultFrontsideLocator)locator).get_UMLClass().Name,
					"MakeDbCurrent"
				}, 0);
			}
		}

		/// <summary>
		/// Marks only members that are both stored in the object and persistent: Current or Invalid
		/// becomes Modified, and any other state is left unchanged.
		/// </summary>
		public void EndModify(Locator locator)
		{
			ICache cache = GetCache();
			if ((Feature.EcoStructuralFeature.IsStoredInObject) && (Feature.EcoStructuralFeature.Persistent))
			{
				PersistenceState persistenceState = (cache).GetMemberPersistenceState(locator, Feature);
				if ((persistenceState == PersistenceState.Current) || (persistenceState == PersistenceState.Invalid))
				{
					(cache).SetMemberPersistenceState(locator, Feature, PersistenceState.Modified);
				}
			}
		}

		public ICache GetCache()
		{
			ICache result = Owner.GetCache();
			return result;
		}

		/// <summary>
		/// A member is writable only when all of these hold: the id timestamp is int.MaxValue, the
		/// member is not derived or is reverse-derived, its save action is not DbAssign, and it is
		/// not a Freeze member on an object whose state is Current. Example: a Freeze member on a
		/// Current object is read-only.
		/// </summary>
		public virtual bool GetIsReadOnly(Locator locator)
		{
			int readOnlyFlag;
			if (((GetCache().GetIdByLocator(locator).Timestamp == int.MaxValue) && ((!Feature.EcoStructuralFeature.IsDerived) || (Feature.EcoStructuralFeature.IsReverseDerived))) && ((Feature.EcoStructuralFeature.SaveAction != SaveAction.DbAssign) && ((Feature.EcoStructuralFeature.SaveAction != SaveAction.Freeze) || (GetCache().GetPersistenceState(locator) != PersistenceState.Current))))
			{
				readOnlyFlag = 0;
			}
			else
			{
				readOnlyFlag = 1;
			}
			bool result = readOnlyFlag != 0;
			return result;
		}

		[Browsable(false)]
		public ClassFrontsidePolicy Owner
		{
			get
			{
				ClassFrontsidePolicy result = fOwner;
				return result;
			}
		}

		[Browsable(false)]
		public IStructuralFeature Feature
		{
			get
			{
				IStructuralFeature result = fFeature;
				return result;
			}
		}

		static MemberFrontsidePolicy()
		{
			RuntimeHelpers.RunClassConstructor(typeof(FrontsidePolicy).TypeHandle);
		}
	}
}
