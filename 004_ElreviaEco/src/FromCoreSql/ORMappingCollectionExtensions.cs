using Elrevia.Eco.DataRepresentation;

namespace Elrevia.Eco.Persistence.ORMapping
{
	/// <summary>The collection operations the core's mappers call on the mapping definitions.</summary>
	public static class ORMappingCollectionExtensions
	{
		public static void AddRange(this ColumnReferenceCollection Collection, ColumnReferenceCollection Items)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				Collection.Add(Items[i]);
			}
		}

		/// <summary>A reference to the same column of the same alias counts as contained.</summary>
		public static bool Contains(this ColumnReferenceCollection Collection, ColumnReference Item)
		{
			for (int i = 0; i < Collection.Count; i++)
			{
				if (object.Equals(Collection[i].Alias, Item.Alias) && object.Equals(Collection[i].Column, Item.Column))
				{
					return true;
				}
			}
			return false;
		}

		public static bool Contains(this AliasCollection Collection, AliasDefinition Alias)
		{
			return ContainsItem(Collection, Alias);
		}

		public static bool Contains(this DiscriminatorDefCollection Collection, DiscriminatorDef Discriminator)
		{
			return ContainsItem(Collection, Discriminator);
		}

		private static bool ContainsItem(Collection Collection, object Item)
		{
			foreach (object element in Collection)
			{
				if (object.ReferenceEquals(element, Item))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>Adds every id of Ids.</summary>
		public static void Add(this ObjectIdCollection Collection, ObjectIdCollection Ids)
		{
			foreach (ObjectId id in Ids)
			{
				Collection.Add(id);
			}
		}
	}
}
