/*
 * Checks the model's OCL in three ways. A standalone OCL service over the type system, with no
 * objects, evaluates constants and types expressions the programs use. Small active ecospaces
 * filled with objects test navigation, ordering, dates and handles. A theory checks the error and
 * character position for malformed input. HiresInSpace builds the shared hire data that several
 * tests query.
 */
using System;
using CoreClassesUnit;
using Elrevia.Eco.Framework.DefaultImpl;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;
using Xunit;

namespace JaldeNo.Tests
{
    public class OclTests
    {
        /// <summary>
        /// Declared before the next field because static fields are initialized in order, and
        /// Services reads typeSystem.
        /// </summary>
        private static readonly IEcoTypeSystem typeSystem = ModelEcoSpace.TypeSystemService.TypeSystem;
        private static readonly IOclService ocl = Services();

        private static IOclService Services()
        {
            var services = new OclServicesImpl(typeSystem);
            // The variable factory is set on the same type system before the OclService is taken
            // from the services object.
            services.VariableFactory = new Elrevia.Eco.Services.Impl.VariableFactoryServiceImpl(typeSystem);
            return services.OclService;
        }

        /// <summary>
        /// Returns the boxed result. Assert.Equal then compares objects, so the exact type matters:
        /// 3 matches only an int, and 30.0 only a double.
        /// </summary>
        private static object Eval(string expression)
        {
            return ocl.Evaluate(expression).AsObject;
        }

        [Fact]
        public void ConstantsAndCollections()
        {
            Assert.Equal(3, Eval("1 + 2"));
            Assert.Equal(3, Eval("Sequence{1,2,3}->size"));
            Assert.Equal(6, Eval("Sequence{1,2,3}->sum"));
            Assert.Equal(2, Eval("Sequence{1,2,3}->select(x | x > 1)->size"));
            Assert.Equal(1, Eval("Sequence{1,2,3}->reject(x | x > 1)->size"));
            // Doubling 1, 2 and 3 gives 2, 4 and 6, which sum to 12.
            Assert.Equal(12, Eval("Sequence{1,2,3}->collect(x | x * 2)->sum"));
            Assert.Equal(1, Eval("Sequence{3,1,2}->orderBy(x | x)->first"));
            Assert.Equal(true, Eval("Sequence{1}->notEmpty"));
            Assert.Equal(false, Eval("Sequence{1}->isEmpty"));
            Assert.Equal("ABC", Eval("'abc'.toUpper"));
            // subString(2, 3) counts from 1 and includes both ends, so "abcd" gives "bc".
            Assert.Equal("bc", Eval("'abcd'.subString(2, 3)"));
            Assert.Equal(3, Eval("'abc'.length"));
            Assert.Equal(true, Eval("#2006-01-01 < #2006-02-01"));
            Assert.Equal(6, Eval("let a = 2 in a * 3"));
        }
    
        // The model's derived members: each expression is checked in its class and gives the member's type.
        [Fact]
        public void DerivedMembersTypeToTheirMembers()
        {
            int derived = 0;
            // Walks every structural feature of every class; a feature counts as derived when it
            // has derivation OCL.
            foreach (IClass c in typeSystem.AllClasses)
                foreach (IStructuralFeature feature in c.EcoClass.AllStructuralFeatures)
                {
                    string expression = c.EcoClass.GetDerivationOcl(feature);
                    if (string.IsNullOrEmpty(expression))
                        continue;
                    // Types the expression in the feature's own class and requires the identical
                    // type object, not just an equal name.
                    Assert.Same(feature.Type_, ocl.ExpressionType(expression, c, true));
                    derived++;
                }
            // At least 30 derived members must have been checked.
            Assert.True(derived >= 30);
        }

        // Queries the programs make: navigation, allInstances, select, reject, orderby, first, size, isEmpty.
        [Fact]
        public void ProgramQueriesType()
        {
            // Typed with no context object. The mixed case of AllInstances and First, as the
            // programs write them, must be accepted.
            Assert.Equal("SystemSettings", ocl.ExpressionType("SystemSettings.AllInstances->select(SettingName = 'X')->First", null, true).Name);
            Assert.Equal("Collection(Category)", ocl.ExpressionType("Category.allInstances->select((CategoryStock->reject(NotActive)->size > 0) and (CategoryStock.Items->Reject(NotActive)->size > 0)  )->orderby(displayorder)", null, true).Name);
            Assert.Equal("Collection(Payment)", ocl.ExpressionType("Payment.allInstances->select(PaymentZkey->isEmpty)", null, true).Name);
            Assert.Equal("Collection(Barcode)", ocl.ExpressionType("Barcode.AllInstances->select(BarcodeNumber = '1')->reject(NotActive)->reject(ParentStockItem.NotActive)->reject(ParentStockItem.ParentStock.NotActive)", null, true).Name);
            Assert.Equal("Collection(HiredItem)", ocl.ExpressionType("HiredItem.allInstances->select((ItemMember.MemberHire.PickupDate >= #2005-08-01) and (ItemMember.MemberHire.PickupDate <= #2005-08-02))", null, true).Name);
        }

        // Escapes in a string literal, also as its last two characters.
        [Fact]
        public void StringLiteralEscapesAreDecoded()
        {
            // The C# string holds a backslash and an n, which the OCL literal decodes to a
            // newline.
            Assert.Equal("a\nb", Eval("'a\\nb'"));
            Assert.Equal("a\n", Eval("'a\\n'"));
            Assert.Equal("a\r", Eval("'a\\r'"));
        }

        // taggedValue on an unset single link gives an empty string.
        [Fact]
        public void TaggedValueOfAnUnsetLinkIsEmpty()
        {
            var space = new ModelEcoSpace();
            space.Active = true;
            var item = new HiredItem(space);
            // The result is an empty string rather than null.
            Assert.Equal("", space.Service<IOclService>().Evaluate(item.AsIObject(), "self.ItemMember.taggedValue('x')").AsObject);
        }

        [Theory]
        [InlineData("1 +", 3, "sExpressionNotComplete")]
        [InlineData("1 + (2", 6, "boeUnmatchedParentesis")]
        [InlineData("'abc", 0, "boeUnterminatedQuote")]
        [InlineData("Sequence{1,2}->foo", 15, "boeUndefinedOperation")]
        [InlineData("Sequence{1,2}->size + 'x'", 20, "boeNoCommonSuperClass")]
        [InlineData("HiredItems.allInstances", 0, "boeUnknownType")]
        public void MalformedExpressionFailsWithItsErrorAndPosition(string expression, int position, string error)
        {
            var failure = Assert.ThrowsAny<Elrevia.Eco.Exceptions.EcoOclErrorException>(() => Eval(expression));
            Assert.Equal(position, failure.Position);
            // The error is identified by its name appearing in the message.
            Assert.Contains(error, failure.Message);
        }
    
        /// <summary>Two hires: G1 picked up 10 July 2006 by Ann Smith and Bob Jones (items 30 less 5, and 20; the first returned), G2 on 1 June by Ann.</summary>
        private static IOclService HiresInSpace(out Hire g1, out HiredItem returned)
        {
            var space = new ModelEcoSpace();
            space.Active = true;
            new SystemSettings(space) { SettingName = "Barcode", SettingValue = "EAN" };
            new SystemSettings(space) { SettingName = "Country", SettingValue = "Australia" };
            // The customers have names but no customer numbers.
            var ann = new Customer(space) { FirstName = "Ann", LastName = "Smith" };
            var bob = new Customer(space) { FirstName = "Bob", LastName = "Jones" };
            g1 = new Hire(space) { GroupNumber = "G1", PickupDate = new DateTime(2006, 7, 10), ReturnDate = new DateTime(2006, 7, 12) };
            var g2 = new Hire(space) { GroupNumber = "G2", PickupDate = new DateTime(2006, 6, 1), ReturnDate = new DateTime(2006, 6, 3) };
            var annInG1 = new GroupMember(space) { MemberHire = g1, MemberCustomer = ann };
            var bobInG1 = new GroupMember(space) { MemberHire = g1, MemberCustomer = bob };
            new GroupMember(space) { MemberHire = g2, MemberCustomer = ann };
            var ski = new StockItem(space) { ParentStock = new Stock(space) { StockCode = "SKI", BondAmount = 50 }, ItemSize = "160" };
            // Price 30 with discount 5 gives this item an actual price of 25; with the other
            // item's 20, the total is 45.
            returned = new HiredItem(space) { ItemMember = annInG1, ItemPrice = 30, Discount = 5, HiredStockItem = ski };
            new HiredItem(space) { ItemMember = bobInG1, ItemPrice = 20, Discount = 0, HiredStockItem = ski };
            // This status marks the item as returned and gives it the only non-empty status list.
            new HiredItemStatus(space) { ParentItem = returned, StatusName = "RETURN" };
            // The out parameters hand the hire and the returned item to the tests, which evaluate
            // through this space's service.
            return (IOclService)space.GetEcoService(typeof(IOclService));
        }

        [Fact]
        public void NavigationOverObjects()
        {
            Hire g1; HiredItem returned;
            IOclService space = HiresInSpace(out g1, out returned);
            Assert.Equal("Australia", space.Evaluate("SystemSettings.AllInstances->select(SettingName = 'Country')->First.SettingValue").AsObject);
            Assert.Equal(2, space.Evaluate("Hire.allInstances->select(GroupNumber = 'G1')->first.Members->size").AsObject);
            // One customer is a member of both hires, so two members match.
            Assert.Equal(2, space.Evaluate("GroupMember.allInstances->select(MemberCustomer.LastName = 'Smith')->size").AsObject);
            Assert.Equal(2, space.Evaluate(g1.AsIObject(), "self.Members.MemberItems->size").AsObject);
            // The single StockItem was hired twice, once in each member of G1.
            Assert.Equal(2, space.Evaluate("StockItem.allInstances->first.Hired->size").AsObject);
            Assert.Equal(true, space.Evaluate(g1.AsIObject(), "self.existing").AsObject);
        }

        [Fact]
        public void SelectRejectCollectOrderOverObjects()
        {
            Hire g1; HiredItem returned;
            IOclService space = HiresInSpace(out g1, out returned);
            Assert.Equal("G1", space.Evaluate("Hire.allInstances->orderby(GroupNumber)->first.GroupNumber").AsObject);
            // orderDescending reverses the string order, so G2 comes first.
            Assert.Equal("G2", space.Evaluate("Hire.allInstances->orderDescending(GroupNumber)->first.GroupNumber").AsObject);
            // Ordered by last name, Jones precedes Smith.
            Assert.Equal("Bob Jones", space.Evaluate("Customer.allInstances->orderby(LastName)->first.FullName").AsObject);
            Assert.Equal("Bob", space.Evaluate("Customer.allInstances->reject(LastName.toUpper = 'SMITH')->first.FirstName").AsObject);
            Assert.Equal(2, space.Evaluate("Customer.allInstances->collect(c | c.FirstName)->size").AsObject);
            // Only the returned item has a status; its price comes back as the double 30.0.
            Assert.Equal(30.0, space.Evaluate("HiredItem.allInstances->reject(HiredItemStatuses->isEmpty)->first.ItemPrice").AsObject);
            Assert.Equal(1, space.Evaluate("HiredItem.allInstances->select(HiredItemStatuses->notEmpty)->size").AsObject);
            Assert.Equal(45.0, space.Evaluate("HiredItem.allInstances.ActualPrice->sum").AsObject);
        }

        [Fact]
        public void DatesLetAndDerivedMembersOverObjects()
        {
            Hire g1; HiredItem returned;
            IOclService space = HiresInSpace(out g1, out returned);
            // Only G1 is picked up on or after the cutoff.
            Assert.Equal(1, space.Evaluate("Hire.allInstances->select(PickupDate >= #2006-07-01)->size").AsObject);
            Assert.Equal("G2", space.Evaluate("Hire.allInstances->orderby(PickupDate)->first.GroupNumber").AsObject);
            Assert.Equal(2, space.Evaluate("let h = Hire.allInstances->select(GroupNumber = 'G1')->first in h.Members.MemberItems->size").AsObject);
            // G1's TotalPrice is the sum of actual prices: 25 plus 20.
            Assert.Equal(45.0, space.Evaluate("Hire.allInstances->select(GroupNumber = 'G1')->first.TotalPrice").AsObject);
            Assert.Equal(1, space.Evaluate("HiredItem.allInstances->select(Returned)->size").AsObject);
            Assert.Equal(50.0, g1.FullPrice);
            Assert.True(returned.Returned);
        }
    
        // 007's timer-based operations: installed into an ecospace's OCL service, DateTime.date gives today.
        [Fact]
        public void TimerBasedDateOperationsInstalledInAnEcoSpace()
        {
            var space = new ModelEcoSpace();
            space.Active = true;
            new Hire(space) { GroupNumber = "G1", PickupDate = new DateTime(2006, 7, 10) };
            // Installing the operations is what lets this space's OCL resolve DateTime.date.
            Elrevia.Eco.Ocl.Support.TimerbasedDateTimeOclOperations.InstallOperations(space);
            var ocl = (IOclService)space.GetEcoService(typeof(IOclService));
            Assert.Equal(DateTime.Today, ocl.Evaluate("DateTime.date(#00:01:00)").AsObject);
            // Both sides of the comparison are dates; the stored pickup date is before today, so
            // the one hire matches.
            Assert.Equal(1, ocl.Evaluate("Hire.allInstances->select(PickupDate < DateTime.date(#00:01:00))->size").AsObject);
        }
    
        // The stock selector's size filter: external variables, oclIsKindOf and string comparison, from a category.
        [Fact]
        public void SizeFilterWithExternalVariables()
        {
            var space = new ModelEcoSpace();
            space.Active = true;
            var skis = new Category(space) { CategoryName = "Skis" };
            var stock = new Stock(space) { StockCode = "SKI", StockCategory = skis };
            new StockItem(space) { ParentStock = stock, ItemSize = "150" };
            new StockItem(space) { ParentStock = stock, ItemSize = "160" };
            new StockItem(space) { ParentStock = stock, ItemSize = "170", NotActive = true };
            // The bounds are strings, so ItemSize is compared as text: "150" is below "155", and
            // "170" passes the bounds but is inactive, leaving "160" alone.
            var vars = space.Service<IVariableFactoryService>().CreateVariableList("vQASizeMin", "155");
            vars.AddConstant("vQASizeMax", "170");
            IOclService ocl = space.Service<IOclService>();
            Assert.Equal(1, ocl.Evaluate(skis.AsIObject(), vars, "self.CategoryStock->reject(OclIsKindOf(Package))->reject(NotActive).Items->select((ItemSize >= vQASizeMin) and (ItemSize <= vQASizeMax))->reject(NotActive)->orderby(ItemSize + ParentStock.StockDescription)->size").AsObject);
            // Without the size bounds, the active "150" and "160" remain, and the text order puts
            // "150" first.
            Assert.Equal("150", ocl.Evaluate(skis.AsIObject(), vars, "self.CategoryStock->reject(OclIsKindOf(Package))->reject(NotActive).Items->reject(NotActive)->orderby(ItemSize + ParentStock.StockDescription)->first.ItemSize").AsObject);
        }

        // A form's expression handles: a list from the ecospace and a handle rooted on it, which follows a change.
        [Fact]
        public void ExpressionHandlesFollowTheirRoot()
        {
            var space = new ModelEcoSpace();
            space.Active = true;
            var ann = new Customer(space) { FirstName = "Ann", LastName = "Smith" };
            new Customer(space) { FirstName = "Bob", LastName = "Jones" };
            var root = new Elrevia.Eco.Handles.ReferenceHandle { EcoSpaceType = typeof(ModelEcoSpace), EcoSpace = space };
            var customers = new Elrevia.Eco.Handles.ExpressionHandle { RootHandle = root, Expression = "Customer.allInstances->orderby(LastName)" };
            // Rooted on the ordered list, this handle gives the first customer's FullName.
            var firstName = new Elrevia.Eco.Handles.ExpressionHandle { RootHandle = customers, Expression = "self->first.FullName" };
            Assert.Equal("Bob Jones", firstName.Element.AsObject);
            ann.LastName = "Adams";
            // Changing the last name reorders the root list, and the dependent handle gives the
            // new first customer without any refresh call.
            Assert.Equal("Ann Adams", firstName.Element.AsObject);
        }

        // if-then-else: the forms' and reports' columns (TfrmStock, the price list's PeriodName, the X key's Banking).
        [Fact]
        public void IfThenElseTypesAndEvaluatesTheBranchTaken()
        {
            Assert.Equal("a", Eval("if 1 < 2 then 'a' else 'b' endif"));
            // One branch is an integer and the other a real, so the result is a real: the taken
            // branch 1 becomes 1.0.
            Assert.Equal(2.5, Eval("if (1 > 2) then 1 else 2.5 endif"));
            Assert.Equal(1.0, Eval("if (1 < 2) then 1 else 2.5 endif"));
            Assert.Equal("System.String", ocl.ExpressionType("if (self.ExtraDaysRate) then 'Extra Day Rate' else self.Period.PeriodName endif", typeSystem.GetClassifierByName("Pricing"), true).Name);
            // A nil else branch still types to the then branch's collection type.
            Assert.Equal("Collection(Category)", ocl.ExpressionType("if self.oclIsKindOf(Package) then self.oclAsType(Package).Categories else nil endif", typeSystem.GetClassifierByName("Stock"), true).Name);
            var space = new ModelEcoSpace();
            space.Active = true;
            var week = new PricingPeriod(space) { PeriodName = "Week" };
            var weekly = new Pricing(space) { Period = week, Price = 10 };
            var extra = new Pricing(space) { Period = week, ExtraDaysRate = true };
            IOclService spaceOcl = space.Service<IOclService>();
            const string periodName = "if (self.ExtraDaysRate) then 'Extra Day Rate' else self.Period.PeriodName endif";
            Assert.Equal("Week", spaceOcl.Evaluate(weekly.AsIObject(), periodName).AsObject);
            Assert.Equal("Extra Day Rate", spaceOcl.Evaluate(extra.AsIObject(), periodName).AsObject);
            // The extra-days pricing counts as 0 and the weekly one as 10, so the sum is 10.0.
            Assert.Equal(10.0, spaceOcl.Evaluate("Pricing.allInstances->collect(if ExtraDaysRate then 0 else Price endif)->sum").AsObject);
        }

        // The barcode report drops package barcodes: oclIsTypeOf on a single object reached through ->.
        [Fact]
        public void OclIsTypeOfThroughArrowOnASingleObject()
        {
            var space = new ModelEcoSpace();
            space.Active = true;
            new SystemSettings(space) { SettingName = "Barcode", SettingValue = "EAN" };
            var ski = new StockItem(space) { ParentStock = new Stock(space) { StockCode = "SKI" }, ItemSize = "160" };
            var pack = new StockItem(space) { ParentStock = new Package(space) { StockCode = "PACK" }, ItemSize = "1" };
            new Barcode(space) { ParentStockItem = ski, BarcodeNumber = "1" };
            new Barcode(space) { ParentStockItem = pack, BarcodeNumber = "2" };
            IOclService spaceOcl = space.Service<IOclService>();
            // The second barcode's stock item belongs to a Package, so only one barcode remains.
            Assert.Equal(1, spaceOcl.Evaluate("Barcode.allInstances->reject(ParentStockItem.ParentStock->OclIsTypeOf(Package))->size").AsObject);
            Assert.Equal("SKI", spaceOcl.Evaluate("Barcode.allInstances->reject(ParentStockItem.ParentStock->OclIsTypeOf(Package))->first.ParentStockItem.ParentStock.StockCode").AsObject);
            // oclIsKindOf also matches through "->"; only one stock item belongs to a Package.
            Assert.Equal(1, spaceOcl.Evaluate("StockItem.allInstances->select(ParentStock->oclIsKindOf(Package))->size").AsObject);
        }
    }
}
