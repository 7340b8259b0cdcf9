namespace Elrevia.Eco.Internal
{
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Ocl.Support;
	using Elrevia.Eco.Subscription;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// One sort key of an orderGeneric row: the key's value with the direction it sorts in. It
	/// reads as the value itself, so BoldOclEvaluator.CompareElements compares it like a plain key.
	/// </summary>
	internal class SortElement : IElement
	{
		private readonly IElement fValue;
		public readonly OclSortDirection Direction;

		public SortElement(IElement Value, OclSortDirection Direction)
		{
			fValue = Value;
			this.Direction = Direction;
		}

		public ContentType ContentType { get { return fValue.ContentType; } }
		public IElementCollection GetAsCollection() { return fValue.GetAsCollection(); }
		public IElement CloneValue(bool readOnly) { return fValue.CloneValue(readOnly); }
		public bool Mutable { get { return fValue.Mutable; } }
		public bool ReadOnly { get { return fValue.ReadOnly; } }
		public bool IsProperty { get { return fValue.IsProperty; } }
		public bool IsEqual(IElement element) { return fValue.IsEqual(element); }
		public int GetIsEqualHashCode() { return fValue.GetIsEqualHashCode(); }
		public void Assign(IElement element) { fValue.Assign(element); }
		public object AsObject { get { return fValue.AsObject; } set { fValue.AsObject = value; } }
		public IClassifier UmlType { get { return fValue.UmlType; } }
		public void SubscribeToValue(ISubscriber subscriber) { fValue.SubscribeToValue(subscriber); }
	}
}
