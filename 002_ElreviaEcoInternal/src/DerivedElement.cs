namespace Elrevia.Eco.Internal
{
	using Elrevia.Delphi;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.Subscription;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// The value of an OCL expression on a root element, as IOclService.GetDerivedElement hands it
	/// out: each read evaluates the expression afresh, and a value subscriber is told when
	/// anything the result depends on changes. It is read-only.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldOcl")]
	public class DerivedElement : IElement
	{
		private readonly IElement fRoot;
		private readonly IOclService fOclService;
		private readonly string fExpression;

		public DerivedElement(IElement Root, IOclService OclService, string Expression)
		{
			fRoot = Root;
			fOclService = OclService;
			fExpression = Expression;
		}

		private IElement Value
		{
			get { return fOclService.Evaluate(fRoot, fExpression); }
		}

		public ContentType ContentType { get { return Value.ContentType; } }
		public IElementCollection GetAsCollection() { return Value.GetAsCollection(); }
		public IElement CloneValue(bool readOnly) { return Value.CloneValue(readOnly); }
		public bool Mutable { get { return false; } }
		public bool ReadOnly { get { return true; } }
		public bool IsProperty { get { return false; } }
		public bool IsEqual(IElement element) { return Value.IsEqual(element); }
		public int GetIsEqualHashCode() { return Value.GetIsEqualHashCode(); }

		public void Assign(IElement element)
		{
			throw new EBoldInternal("DerivedElement.Assign, a derived element is read-only");
		}

		public object AsObject
		{
			get
			{
				IElement value = Value;
				return (value == null) ? null : value.AsObject;
			}
			set { throw new EBoldInternal("DerivedElement.AsObject, a derived element is read-only"); }
		}

		public IClassifier UmlType
		{
			get { return fOclService.ExpressionType(fExpression, (fRoot == null) ? null : fRoot.UmlType, false); }
		}

		public void SubscribeToValue(ISubscriber subscriber)
		{
			fOclService.EvaluateAndSubscribe(fRoot, fExpression, subscriber, subscriber);
		}
	}
}
