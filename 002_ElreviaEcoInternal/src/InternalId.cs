using System;
using Elrevia.Eco.DataRepresentation;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// The id of an object made in the cache and not stored yet (not IsStorable): the persistence
	/// mapper translates it to a database key when the object is first saved.
	/// </summary>
	[Serializable]
	public sealed class InternalId : ObjectId
	{
		private readonly Guid fKey;

		public InternalId(int classId) : this(Guid.NewGuid(), classId)
		{
		}

		private InternalId(Guid key, int classId) : base(classId)
		{
			fKey = key;
		}

		public override object Key
		{
			get { return fKey; }
		}

		public override bool IsStorable
		{
			get { return false; }
		}

		public override ObjectId CloneWithClassId(int classId)
		{
			return new InternalId(fKey, classId);
		}
	}
}
