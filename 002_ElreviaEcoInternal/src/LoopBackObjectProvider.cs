namespace Elrevia.Eco.Internal
{
	using Elrevia.Eco.ObjectImplementation;
	using Elrevia.Eco.ObjectRepresentation;

	/// <summary>
	/// The front-end object of a class that has no .NET type: it hands member reads and writes
	/// straight to the object's content.
	/// </summary>
	public sealed class LoopBackObjectProvider : ILoopBack
	{
		private readonly IContent fContents;

		public LoopBackObjectProvider(IContent contents)
		{
			fContents = contents;
		}

		public object get_MemberByIndex(int index)
		{
			return fContents.get_MemberByIndex(index);
		}

		public void set_MemberByIndex(int index, object value)
		{
			fContents.set_MemberByIndex(index, value);
		}

		public IObject AsIObject()
		{
			return fContents.AsIObject();
		}
	}
}
