/*
 * Describes the FinanceClassesUnit package through attributes alone, with no executable code.
 * FinanceClasses is tagged as a Package, lists the package's types as owned elements, and nests
 * one empty class for each association. Each of these nested classes carries only an Association
 * kind and an Id.
 */
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.Services;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlCodeAttributes;
namespace FinanceClassesUnit {
/// <summary>
/// Each ownedElement entry names one type of the package by typeof, eight in all. Payment,
/// ZkeyTenderSummary and Tender appear here, but not among the classes declared in Zkey.cs.
/// </summary>
[TUnitName("FinanceClassesUnit")]
[UmlElement("Package", Id = "51038f4e-3128-4941-b5f4-52ca9f576852")]
[UmlMetaAttribute("ownedElement", typeof(Payment))]
[UmlMetaAttribute("ownedElement", typeof(MemberBond))]
[UmlMetaAttribute("ownedElement", typeof(BondType))]
[UmlMetaAttribute("ownedElement", typeof(ZkeyTenderSummary))]
[UmlMetaAttribute("ownedElement", typeof(Tender))]
[UmlMetaAttribute("ownedElement", typeof(MemberPayment))]
[UmlMetaAttribute("ownedElement", typeof(CreditCardDetails))]
[UmlMetaAttribute("ownedElement", typeof(Zkey))]
[EcoCodeGenVersion("2.0")]
public class FinanceClasses {

  /// <summary>
  /// This is the first of nine nested association classes. None of them has members, so the kind
  /// and Id on the attribute hold all of their content.
  /// </summary>
  [UmlElement("Association", Id = "bf417c0f-9b5b-4585-847e-fda4ecc600a6")]
  public class MemberPayments {
  }

  [UmlElement("Association", Id = "96c9ad69-fc69-4f00-b4da-657ef24726a8")]
  public class GroupMemberPayments {
  }

  [UmlElement("Association", Id = "d09f784a-56e1-42b7-be42-be56cd67ed0f")]
  public class MemberBondTypes {
  }

  [UmlElement("Association", Id = "70de3d07-4df1-4367-a985-1285d054d22f")]
  public class ZkeyTenderSummaries {
  }

  [UmlElement("Association", Id = "7ffa5e2e-1b97-493e-a9d7-54a8a8ba85ec")]
  public class ZkeysStaff {
  }

  [UmlElement("Association", Id = "4f639e87-39f8-4647-9f8c-6ca22ebcf0b4")]
  public class ZkeySummaries {
  }

  [UmlElement("Association", Id = "2c3e46d6-73f7-4835-8af1-1d96a1274bc0")]
  public class PaymentZkeys {
  }

  [UmlElement("Association", Id = "59feae72-9a7f-4cf9-a989-20c929c7274b")]
  public class BondCardDetails {
  }

  /// <summary>
  /// This is the last association class, and its name joins Payment and Tender, which are both
  /// listed above as owned elements.
  /// </summary>
  [UmlElement("Association", Id = "6f8a2355-a420-44f6-a145-cc274728cb44")]
  public class PaymentTenders {
  }
}
}
