namespace Elrevia.Eco.DataRepresentation
{
	/// <summary>Replaces the ids of a fetched id list by the exact ids a translation gives.</summary>
	public static class ObjectIdListTranslation
	{
		public static void ApplyTranslationList(this ObjectIdList List, IdTranslationList TranslationList)
		{
			for (int i = 0; i < List.Count; i++)
			{
				List[i] = TranslationList.TranslateToNewId(List[i]);
			}
		}
	}
}
