namespace Elrevia.Eco.Persistence
{
	using System.Collections;
	using System.Collections.Specialized;

	/// <summary>
	/// The names classes and members had in earlier versions of the model, so that a database
	/// evolution can find their old tables and columns.
	/// </summary>
	public class FormerNamesHandler
	{
		private readonly Hashtable m_FormerNames = new Hashtable();

		private StringCollection EnsuredNames(string key)
		{
			StringCollection result = (StringCollection)m_FormerNames[key];
			if (result == null)
			{
				result = new StringCollection();
				m_FormerNames[key] = result;
			}
			return result;
		}

		public void AddFormerClassName(string className, string formerName)
		{
			EnsuredNames(className).Add(formerName);
		}

		public void AddFormerMemberName(string className, string memberName, string formerName)
		{
			EnsuredNames(className + "." + memberName).Add(formerName);
		}

		/// <summary>
		/// The former names of the class; empty when it had none.
		/// </summary>
		public StringCollection FormerClassNames(string className)
		{
			return EnsuredNames(className);
		}

		public StringCollection FormerMemberNames(string className, string memberName)
		{
			return EnsuredNames(className + "." + memberName);
		}
	}
}
