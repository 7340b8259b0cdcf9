using Elrevia.Delphi;

namespace Elrevia.Eco.Persistence
{
	partial class TKeyJoinPair
	{
		/// <summary>The class reference of TKeyJoinPair, handed to FindJoinKey.</summary>
		public class KeyJoinPairFactory : DelphiClassRef
		{
			public static new readonly KeyJoinPairFactory Instance = new KeyJoinPairFactory();

			public KeyJoinPairFactory() : base(typeof(TKeyJoinPair)) { }
		}
	}
}
