/*
 * A detected change with its kind, changed element and conflict flag, an action that can be set,
 * and an Apply call with an Applied flag.
 */
namespace Elrevia.Eco.Services
{
	using System;
	using Elrevia.Eco.ObjectRepresentation;

	public interface IChange
	{
		ChangeKind Kind
		{
			get;
		}

		ChangeActionKind Action
		{
			get;
			set;
		}

		bool Applied
		{
			get;
		}

		void Apply();

		IElement ChangedElement
		{
			get;
		}

		bool IsDirectConflict
		{
			get;
		}
	}
}
