/*
 * Describes an OCL operation: its formal parameters, result type and deduce method, notation
 * flags, and the SemanticCheck and Evaluate calls. Initialize hands it an IOclOperationSupport.
 */
namespace Elrevia.Eco.Ocl.Support {
	public interface IOclOperation {
		IOclType[] FormalParameters { get; }
		int RepeatParameters { get; }
		IOclType ResultType { get; }
		OclResultTypeDeduceMethod DeduceMethod { get; }
		string Name { get; }
		bool IsDotNotation { get; }
		bool IsPostFix { get; }

		bool ModifiesSource { get; }
		bool ResultIsReadOnly(bool[] args);
		bool ArgsNeedCommonType { get; }
		bool IsTypeOperation{ get; }
		void SemanticCheck(IOclOperationParameters oclParameters);

		void Evaluate(IOclOperationParameters oclParameters);
		void Initialize(IOclOperationSupport support);
	}

	/// <summary>
	/// Passed to SemanticCheck and Evaluate: argument values, the result slot, and the subscriber
	/// pair.
	/// </summary>
	public interface IOclOperationParameters {
		IOclValue[] Values { get; }
		IOclValue Result { get; }
		Elrevia.Eco.Subscription.SubscriberPair SubscriberBlock { get; }
	}
}
