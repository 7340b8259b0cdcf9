namespace Elrevia.Eco.Internal
{
	using System;
	using System.Collections;
	using Elrevia.Eco.UmlRt;

	/// <summary>A model element's tagged values in the order they were set; tags compare without case.</summary>
	public class TaggedValueCollectionImpl : ITaggedValueCollection
	{
		private sealed class TaggedValue : ITaggedValue
		{
			public TaggedValue(string tag, string value)
			{
				Tag = tag;
				Value = value;
			}

			public string Tag { get; private set; }
			public string Value { get; set; }
		}

		public static readonly TaggedValueCollectionImpl Empty = new TaggedValueCollectionImpl();

		private readonly ArrayList fItems = new ArrayList();

		public virtual ITaggedValue GetItemByTag(string tag)
		{
			foreach (TaggedValue item in fItems)
			{
				if (string.Equals(item.Tag, tag, StringComparison.OrdinalIgnoreCase))
				{
					return item;
				}
			}
			return null;
		}

		public ITaggedValue this[int index]
		{
			get { return (ITaggedValue)fItems[index]; }
		}

		/// <summary>Sets the value of tag, adding the tag if the element has none yet.</summary>
		public void SetValue(string tag, string value)
		{
			foreach (TaggedValue item in fItems)
			{
				if (string.Equals(item.Tag, tag, StringComparison.OrdinalIgnoreCase))
				{
					item.Value = value;
					return;
				}
			}
			fItems.Add(new TaggedValue(tag, value));
		}

		public int Count { get { return fItems.Count; } }
		public bool IsSynchronized { get { return false; } }
		public object SyncRoot { get { return fItems.SyncRoot; } }
		public void CopyTo(Array array, int index) { fItems.CopyTo(array, index); }
		public IEnumerator GetEnumerator() { return fItems.GetEnumerator(); }
	}

	/// <summary>
	/// The tagged values of a model element over the defaults for its kind of element: a tag the
	/// element does not set reads as the default.
	/// </summary>
	public class DefaultedTaggedValueImpl : TaggedValueCollectionImpl
	{
		private readonly ITaggedValueCollection fDefaults;

		public DefaultedTaggedValueImpl(ITaggedValueCollection Defaults)
		{
			fDefaults = Defaults;
		}

		public override ITaggedValue GetItemByTag(string tag)
		{
			ITaggedValue own = base.GetItemByTag(tag);
			return ((own == null) && (fDefaults != null)) ? fDefaults.GetItemByTag(tag) : own;
		}
	}
}
