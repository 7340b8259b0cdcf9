/*
 * Declares the model's domain classes, each tagged with a UML stereotype (Role, Event or Thing),
 * an element Id and the unit name "CoreClassesUnit" as metadata attributes. Each class nests an
 * empty Eco_LoopbackIndices class and a list adapter named after the class. Each adapter derives
 * from ObjectListAdapter and implements the class's typed list interface plus the non-generic
 * IEnumerable and ICollection. Staff and Customer derive from Person and Package from Stock; the
 * other classes implement ILoopBack and IObjectProvider directly.
 */
namespace CoreClassesUnit {
    using Elrevia.Eco.ObjectImplementation;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.UmlCodeAttributes;
    using Elrevia.Delphi;
    using System.Collections;
    
    
    /// <summary>
    /// Staff is not declared partial, so its entire body is these two nested types; anything else
    /// it has comes from Person.
    /// </summary>
    [UmlMetaAttribute("stereotype", "Role")]
    [UmlElementAttribute(Id="dac4e08b-619a-47bc-9a51-f7016feca3ef")]
    [TUnitNameAttribute("CoreClassesUnit")]
    public class Staff : Person {
        
        /// <summary>
        /// This nested class declares no members and is not partial, so it is empty.
        /// </summary>
        public class Eco_LoopbackIndices {
        }

        public partial class StaffListAdapter : ObjectListAdapter, IStaffList, System.Collections.IEnumerable, System.Collections.ICollection {
        }
    }
    
    [UmlMetaAttribute("stereotype", "Event")]
    [UmlElementAttribute(Id="c48a1c4b-dd6b-46e8-bef8-227c310c2bf0")]
    [TUnitNameAttribute("CoreClassesUnit")]
    public partial class Hire : ILoopBack, IObjectProvider {
        
        /// <summary>
        /// Hire is marked with the Event stereotype; Comment below is the only other Event class in
        /// this file.
        /// </summary>
        public class Eco_LoopbackIndices {
        }

        public partial class HireListAdapter : ObjectListAdapter, IHireList, System.Collections.IEnumerable, System.Collections.ICollection {
        }
    }
    
    [UmlMetaAttribute("stereotype", "Event")]
    [TUnitNameAttribute("CoreClassesUnit")]
    [UmlElementAttribute(Id="a081727b-c7ec-44f2-b590-0a93db8e3484")]
    public partial class Comment : ILoopBack, IObjectProvider {
        
        /// <summary>
        /// Listing ICollection lets a CommentListAdapter be passed wherever the non-generic
        /// collection interfaces are expected.
        /// </summary>
        public class Eco_LoopbackIndices {
        }

        public partial class CommentListAdapter : ObjectListAdapter, ICommentList, System.Collections.IEnumerable, System.Collections.ICollection {
        }
    }
    
    [UmlMetaAttribute("stereotype", "Thing")]
    [UmlElementAttribute(Id="855acc26-d844-4669-b9f9-6a416916f6b4")]
    [TUnitNameAttribute("CoreClassesUnit")]
    public partial class StockItem : ILoopBack, IObjectProvider {
        
        /// <summary>
        /// StockItem is a Thing and, unlike Package, does not inherit from Stock.
        /// </summary>
        public class Eco_LoopbackIndices {
        }

        public partial class StockItemListAdapter : ObjectListAdapter, IStockItemList, System.Collections.IEnumerable, System.Collections.ICollection {
        }
    }
    
    [UmlMetaAttribute("stereotype", "Thing")]
    [UmlElementAttribute(Id="2089cab3-d9ab-4b82-b312-8029f86c26af")]
    [TUnitNameAttribute("CoreClassesUnit")]
    public partial class Stock : ILoopBack, IObjectProvider {
        
        /// <summary>
        /// Stock's nested Eco_LoopbackIndices is hidden by the one Package declares, so code that
        /// names the type through Package reaches a different class.
        /// </summary>
        public class Eco_LoopbackIndices {
        }

        public partial class StockListAdapter : ObjectListAdapter, IStockList, System.Collections.IEnumerable, System.Collections.ICollection {
        }
    }
    
    [UmlMetaAttribute("stereotype", "Thing")]
    [UmlElementAttribute(Id="46242529-42c9-4247-b780-41b64e4d6ff3")]
    [TUnitNameAttribute("CoreClassesUnit")]
    public partial class Category : ILoopBack, IObjectProvider {
        
        /// <summary>
        /// Category follows the same shape as the other Thing classes, with its own typed adapter
        /// interface ICategoryList.
        /// </summary>
        public class Eco_LoopbackIndices {
        }

        public partial class CategoryListAdapter : ObjectListAdapter, ICategoryList, System.Collections.IEnumerable, System.Collections.ICollection {
        }
    }
    
    /// <summary>
    /// Package gets ILoopBack and IObjectProvider through Stock rather than by listing them.
    /// </summary>
    [UmlMetaAttribute("stereotype", "Thing")]
    [UmlElementAttribute(Id="6e1ee018-3bb4-4b8c-a276-b0e37ffe0beb")]
    [TUnitNameAttribute("CoreClassesUnit")]
    public class Package : Stock {
        
        /// <summary>
        /// The new modifier is required because Stock already declares a nested type with this
        /// name; without it the compiler warns that the inherited type is hidden.
        /// </summary>
        public new class Eco_LoopbackIndices {
        }

        public partial class PackageListAdapter : ObjectListAdapter, IPackageList, System.Collections.IEnumerable, System.Collections.ICollection {
        }
    }
    
    [UmlMetaAttribute("stereotype", "Role")]
    [UmlElementAttribute(Id="a8ffa8fd-2316-48e4-8ace-ec3613352fe5")]
    [TUnitNameAttribute("CoreClassesUnit")]
    public partial class HiredItem : ILoopBack, IObjectProvider {
        
        /// <summary>
        /// PackageListAdapter above derives from ObjectListAdapter, not from StockListAdapter, so
        /// the two adapters share only that base.
        /// </summary>
        public class Eco_LoopbackIndices {
        }

        public partial class HiredItemListAdapter : ObjectListAdapter, IHiredItemList, System.Collections.IEnumerable, System.Collections.ICollection {
        }
    }
    
    [UmlMetaAttribute("stereotype", "Role")]
    [UmlElementAttribute(Id="61524342-4333-4e9b-8cf5-2c166f7852f9")]
    [TUnitNameAttribute("CoreClassesUnit")]
    public partial class GroupMember : ILoopBack, IObjectProvider {
        
        /// <summary>
        /// GroupMember carries the Role stereotype but, unlike Staff and Customer, has no base
        /// class here.
        /// </summary>
        public class Eco_LoopbackIndices {
        }

        public partial class GroupMemberListAdapter : ObjectListAdapter, IGroupMemberList, System.Collections.IEnumerable, System.Collections.ICollection {
        }
    }
    
    /// <summary>
    /// Customer is the only class in this file with a tagged value, setting
    /// "Eco.DefaultStringRepresentation" to "FullName".
    /// </summary>
    [UmlMetaAttribute("stereotype", "Role")]
    [UmlTaggedValueAttribute("Eco.DefaultStringRepresentation", "FullName")]
    [UmlElementAttribute(Id="f18d5d8c-8a61-4524-961d-cdea8fa11e99")]
    [TUnitNameAttribute("CoreClassesUnit")]
    public class Customer : Person {
        
        /// <summary>
        /// Like Staff, Customer is not partial, so this empty class and the adapter are its only
        /// own members.
        /// </summary>
        public class Eco_LoopbackIndices {
        }

        public partial class CustomerListAdapter : ObjectListAdapter, ICustomerList, System.Collections.IEnumerable, System.Collections.ICollection {
        }
    }
}
