/*
 * Declares the SnowClassesUnit model: SuitDetails, DINChartRow, the abstract SnowCustomer and its
 * two subclasses Boarder and Skier, plus the SnowClasses package class that lists these five types
 * as owned elements. Each model type carries a UML element id and the unit name. Each also nests
 * an Eco_LoopbackIndices class and a typed list adapter built on ObjectListAdapter. Boarder and
 * Skier are not partial and add nothing beyond these nested types, so all their other members come
 * from SnowCustomer.
 */
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using Elrevia.Delphi;
using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.Services;
using Elrevia.Eco.ObjectRepresentation;

namespace SnowClassesUnit
{
    [TUnitName("SnowClassesUnit")]
    [UmlElement(Id="f6ad7ef1-bedd-4d0f-9677-37d2bb7c9e98")]
    public partial class SuitDetails : ILoopBack, IObjectProvider
    {
        public class Eco_LoopbackIndices
        {
        }
        public partial class SuitDetailsListAdapter : ObjectListAdapter, ISuitDetailsList
        {
        }
    }
    
    [UmlElement(Id="c38b4b4f-b078-4866-a224-b3b3f5647a26")]
    [UmlMetaAttribute("stereotype", "Person")]
    [TUnitName("SnowClassesUnit")]
    public class Boarder : SnowCustomer
    {
        /// <summary>
        /// The new modifier hides the Eco_LoopbackIndices inherited from SnowCustomer, so
        /// Boarder.Eco_LoopbackIndices names this class rather than the base one.
        /// </summary>
        new public class Eco_LoopbackIndices
        {
        }
        public partial class BoarderListAdapter : ObjectListAdapter, IBoarderList
        {
        }
    }
    
    [UmlMetaAttribute("ownedElement", typeof(DINChartRow))]
    [UmlMetaAttribute("ownedElement", typeof(Boarder))]
    [UmlMetaAttribute("ownedElement", typeof(Skier))]
    [UmlMetaAttribute("ownedElement", typeof(SuitDetails))]
    [UmlMetaAttribute("ownedElement", typeof(SnowCustomer))]
    [TUnitName("SnowClassesUnit")]
    [UmlElement("Package", Id="882e0d1e-2a5a-4e6b-866d-4fd4dc980d66")]
    [EcoCodeGenVersion("2.0")]
    public class SnowClasses
    {
        /// <summary>
        /// Association element with its own UML id and no members. SnowClasses is not partial, so
        /// this nested class is all it contains.
        /// </summary>
        [UmlElement("Association", Id="d7bd3930-53b1-4a86-8341-e4b886324489")]
        public class SkierCalculations
        {
        }
    }

    [UmlElement(Id="3f3e503e-9ae6-4f27-adfe-ff8e196eda2d")]
    [UmlMetaAttribute("stereotype", "Document")]
    [TUnitName("SnowClassesUnit")]
    public partial class DINChartRow : ILoopBack, IObjectProvider
    {
        public class Eco_LoopbackIndices
        {
        }
        public partial class DINChartRowListAdapter : ObjectListAdapter, IDINChartRowList
        {
        }
    }

    [UmlElement(Id="f2cab3ef-268e-40f0-9de1-b89ddfc33ce1")]
    [UmlMetaAttribute("stereotype", "Person")]
    [TUnitName("SnowClassesUnit")]
    public class Skier : SnowCustomer
    {
        /// <summary>
        /// Same hiding as in Boarder: Skier gets its own Eco_LoopbackIndices in place of the one
        /// declared in SnowCustomer.
        /// </summary>
        new public class Eco_LoopbackIndices
        {
        }
        public partial class SkierListAdapter : ObjectListAdapter, ISkierList
        {
        }
    }

    [UmlElement(Id="8f83bb20-bc7a-41c2-b3ee-3eb5ee6eda8a")]
    [UmlMetaAttribute("stereotype", "Person")]
    [TUnitName("SnowClassesUnit")]
    public abstract partial class SnowCustomer : ILoopBack, IObjectProvider
    {
        public class Eco_LoopbackIndices
        {
        }
        public partial class SnowCustomerListAdapter : ObjectListAdapter, ISnowCustomerList
        {
        }
    }

    
}
