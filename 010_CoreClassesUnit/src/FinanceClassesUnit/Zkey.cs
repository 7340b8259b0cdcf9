/*
 * Declares five partial model classes of FinanceClassesUnit, each built the same way. Each has a
 * UML element Id, a stereotype, and the ILoopBack and IObjectProvider interfaces. Each also nests
 * an empty Eco_LoopbackIndices class and a list adapter that derives from ObjectListAdapter and
 * implements the matching list interface. Zkey, MemberPayment and MemberBond carry the Event
 * stereotype, while BondType and CreditCardDetails carry Thing.
 */
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.Services;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlCodeAttributes;
namespace FinanceClassesUnit {
[TUnitName("FinanceClassesUnit")]
[UmlElement(Id = "117e1be6-a132-4ba0-80be-a1653726f510")]
[UmlMetaAttribute("stereotype", "Event")]
public partial class Zkey : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider {
  /// <summary>
  /// This is an empty nested class, and each of the five classes declares its own copy.
  /// </summary>
  public class Eco_LoopbackIndices {
  }
  /// <summary>
  /// Implements IZkeyList on ObjectListAdapter, with no members added.
  /// </summary>
  public class ZkeyListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IZkeyList {
  }
}

[TUnitName("FinanceClassesUnit")]
[UmlElement(Id = "03af11a8-ea10-4393-ae68-2a9492b865c6")]
[UmlMetaAttribute("stereotype", "Event")]
public partial class MemberPayment : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider {
  public class Eco_LoopbackIndices {
  }
  /// <summary>
  /// This adapter is built like ZkeyListAdapter, but over IMemberPaymentList.
  /// </summary>
  public class MemberPaymentListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IMemberPaymentList {
  }
}

[TUnitName("FinanceClassesUnit")]
[UmlElement(Id = "ae5723e5-08e5-4b43-ae32-55a7009c13f1")]
[UmlMetaAttribute("stereotype", "Event")]
public partial class MemberBond : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider {
  public class Eco_LoopbackIndices {
  }
  public class MemberBondListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IMemberBondList {
  }
}

[TUnitName("FinanceClassesUnit")]
[UmlElement(Id = "4b54dd86-51c9-4866-97c2-b7404f57746e")]
[UmlMetaAttribute("stereotype", "Thing")]
public partial class BondType : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider {
  /// <summary>
  /// BondType is the first class here with the Thing stereotype. Apart from its Id, its stereotype
  /// is the only thing that differs from the Event classes above.
  /// </summary>
  public class Eco_LoopbackIndices {
  }
  public class BondTypeListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IBondTypeList {
  }
}

[TUnitName("FinanceClassesUnit")]
[UmlElement(Id = "593c9367-1915-49b4-aaa9-5ba4a0c1b527")]
[UmlMetaAttribute("stereotype", "Thing")]
public partial class CreditCardDetails : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider {
  public class Eco_LoopbackIndices {
  }
  /// <summary>
  /// This is the last adapter in the file, and it follows the same pattern over
  /// ICreditCardDetailsList.
  /// </summary>
  public class CreditCardDetailsListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, ICreditCardDetailsList {
  }
}
}
