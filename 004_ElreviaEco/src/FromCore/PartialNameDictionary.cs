namespace Elrevia.Eco.UmlRt.Impl
{
	using System;
	using System.Collections;

	/// <summary>
	/// Model elements by their dotted full name ("Top.Sub.State"), found also by any trailing part
	/// of that name ("Sub.State", "State") as long as that part names one element only.
	/// </summary>
	public sealed class PartialNameDictionary
	{
		private readonly Hashtable m_ByFullName = new Hashtable(StringComparer.OrdinalIgnoreCase);
		private readonly Hashtable m_ByPartialName = new Hashtable(StringComparer.OrdinalIgnoreCase);
		/// <summary>Stands for a partial name shared by more than one element.</summary>
		private static readonly object Ambiguous = new object();

		public void Install(string fullName, IModelElement element)
		{
			m_ByFullName[fullName] = element;
			string partialName = fullName;
			while (true)
			{
				object existing = m_ByPartialName[partialName];
				m_ByPartialName[partialName] = existing == null || existing == (object)element ? element : Ambiguous;
				int dot = partialName.IndexOf('.');
				if (dot < 0)
					break;
				partialName = partialName.Substring(dot + 1);
			}
		}

		public IModelElement ElementByFullName(string fullName)
		{
			return (IModelElement)m_ByFullName[fullName];
		}

		/// <summary>The element the partial name stands for; null where it names none or several.</summary>
		public IModelElement ElementByPartialName(string partialName)
		{
			return m_ByPartialName[partialName] as IModelElement;
		}
	}
}
