/*
 * Declares the outline of several model classes without adding any members to them. Each one
 * carries a UmlElement id, and some also carry a UmlMetaAttribute stereotype such as Description,
 * Role or Event. All except RetailStock implement ILoopBack and IObjectProvider. Every model class
 * nests an empty Eco_LoopbackIndices class and at least one list adapter. Each adapter derives
 * from ObjectListAdapter and implements both a typed list interface and the non-generic
 * IEnumerable and ICollection, so one adapter serves typed callers and plain collection code.
 */
using System.Collections;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlCodeAttributes;
namespace CoreClassesUnit
{
  [UmlElement(Id="6988b22a-3285-441d-bbba-89909b4f2057")]
  [UmlMetaAttribute("stereotype", "Description")]
  public partial class AdditionalNumber : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider
  {
    /// <summary>
    /// Declares no members, so it adds only a type name. The name is scoped to AdditionalNumber, so
    /// the same name in the other model classes never clashes.
    /// </summary>
    public class Eco_LoopbackIndices
    {
    }
    public partial class AdditionalNumberListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IAdditionalNumberList, IEnumerable, ICollection
    {
    }
  }
  [UmlElement(Id="40ad9250-3f99-4936-8628-4dab5b3b5b36")]
  public partial class CustomerClass : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider
  {
    /// <summary>
    /// Each model class nests its own copy of this empty class under the same name.
    /// </summary>
    public class Eco_LoopbackIndices
    {
    }
    public partial class CustomerClassListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, ICustomerClassList, IEnumerable, ICollection
    {
    }
    public partial class ClassListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IClassList, IEnumerable, ICollection
    {
    }
  }
  /// <summary>
  /// Not partial, with no attributes, no base type and no interfaces, so this class has no members
  /// at all.
  /// </summary>
  public class TPackageSummary
  {
  }
  [UmlElement(Id="729bdaff-bcd0-4495-bed4-eed3d68d8eac")]
  [UmlMetaAttribute("stereotype", "Role")]
  public partial class Pricing : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider
  {
    /// <summary>
    /// Empty nested class, the same as in the other model classes.
    /// </summary>
    public class Eco_LoopbackIndices
    {
    }
    public partial class PricingListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IPricingList, IEnumerable, ICollection
    {
    }
  }
  [UmlElement(Id="30f1a53a-2b73-4970-8899-d26698bdeca2")]
  [UmlMetaAttribute("stereotype", "Description")]
  public partial class PricingPeriod : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider
  {
    /// <summary>
    /// Empty nested class, the same as in the other model classes.
    /// </summary>
    public class Eco_LoopbackIndices
    {
    }
    public partial class PricingPeriodListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IPricingPeriodList, IEnumerable, ICollection
    {
    }
  }
  [UmlElement(Id="4eb4fe6e-f580-4bd4-a0f6-546a5990bea4")]
  public partial class RetailStock : Stock
  {
    /// <summary>
    /// Derives from Stock and names no interfaces, unlike the other model classes here.
    /// </summary>
    public class Eco_LoopbackIndices
    {
    }
    public partial class RetailStockListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IRetailStockList, IEnumerable, ICollection
    {
    }
  }
  [UmlElement(Id="c240a5e5-26a5-45e8-b24b-ea1f8ceca154")]
  [UmlMetaAttribute("stereotype", "Event")]
  public partial class HiredItemStatus : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider
  {
    /// <summary>
    /// Empty nested class, the same as in the other model classes.
    /// </summary>
    public class Eco_LoopbackIndices
    {
    }
    public partial class HiredItemStatusListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IHiredItemStatusList, IEnumerable, ICollection
    {
    }
  }
  [UmlElement(Id="ec154949-35c5-4cc9-83df-2fae7f492dea")]
  [UmlMetaAttribute("stereotype", "Description")]
  public partial class Barcode : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider
  {
    /// <summary>
    /// Empty nested class, the same as in the other model classes.
    /// </summary>
    public class Eco_LoopbackIndices
    {
    }
    public partial class BarcodeListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IBarcodeList, IEnumerable, ICollection
    {
    }
  }
  [UmlElement(Id="fdfd2f61-3f7b-4684-aa66-4c1c55de2b6b")]
  public partial class SystemSettings : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider
  {
    /// <summary>
    /// Empty nested class, the same as in the other model classes.
    /// </summary>
    public class Eco_LoopbackIndices
    {
    }
    public partial class SystemSettingsListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, ISystemSettingsList, IEnumerable, ICollection
    {
    }
  }
  [UmlElement(Id="958376d0-095a-4c7a-8946-d1ce48795899")]
  [UmlMetaAttribute("stereotype", "Event")]
  public partial class StockMovement : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider
  {
    /// <summary>
    /// Empty nested class. StockMovement carries the Event stereotype, as HiredItemStatus does.
    /// </summary>
    public class Eco_LoopbackIndices
    {
    }
    public partial class StockMovementListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IStockMovementList, IEnumerable, ICollection
    {
    }
  }
}
