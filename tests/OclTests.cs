using System;
using Elrevia.Eco.Framework.DefaultImpl;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Eco.UmlRt;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>The model's four packages, as the programs' ecospaces name them.</summary>
    [EcoSpace]
    [EcoSpacePackage(typeof(CoreClassesUnit.CoreClasses))]
    [EcoSpacePackage(typeof(SnowClassesUnit.SnowClasses))]
    [EcoSpacePackage(typeof(InventoryClassesUnit.InventoryClasses))]
    [EcoSpacePackage(typeof(FinanceClassesUnit.FinanceClasses))]
    public class OclTestModel
    {
    }

    public class OclTests
    {
        private static readonly IEcoTypeSystem typeSystem = new Elrevia.Eco.Internal.ReflectionReader().Convert(typeof(OclTestModel));
        private static readonly IOclService ocl = Services();

        private static IOclService Services()
        {
            var services = new OclServicesImpl(typeSystem);
            services.VariableFactory = new Elrevia.Eco.Services.Impl.VariableFactoryServiceImpl(typeSystem);
            return services.OclService;
        }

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
            Assert.Equal(12, Eval("Sequence{1,2,3}->collect(x | x * 2)->sum"));
            Assert.Equal(1, Eval("Sequence{3,1,2}->orderBy(x | x)->first"));
            Assert.Equal(true, Eval("Sequence{1}->notEmpty"));
            Assert.Equal(false, Eval("Sequence{1}->isEmpty"));
            Assert.Equal("ABC", Eval("'abc'.toUpper"));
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
            foreach (IClass c in typeSystem.AllClasses)
                foreach (IStructuralFeature feature in c.EcoClass.AllStructuralFeatures)
                {
                    string expression = c.EcoClass.GetDerivationOcl(feature);
                    if (string.IsNullOrEmpty(expression))
                        continue;
                    Assert.Same(feature.Type_, ocl.ExpressionType(expression, c, true));
                    derived++;
                }
            Assert.True(derived >= 30);
        }

        // Queries the programs make: navigation, allInstances, select, reject, orderby, first, size, isEmpty.
        [Fact]
        public void ProgramQueriesType()
        {
            Assert.Equal("SystemSettings", ocl.ExpressionType("SystemSettings.AllInstances->select(SettingName = 'X')->First", null, true).Name);
            Assert.Equal("Collection(Category)", ocl.ExpressionType("Category.allInstances->select((CategoryStock->reject(NotActive)->size > 0) and (CategoryStock.Items->Reject(NotActive)->size > 0)  )->orderby(displayorder)", null, true).Name);
            Assert.Equal("Collection(Payment)", ocl.ExpressionType("Payment.allInstances->select(PaymentZkey->isEmpty)", null, true).Name);
            Assert.Equal("Collection(Barcode)", ocl.ExpressionType("Barcode.AllInstances->select(BarcodeNumber = '1')->reject(NotActive)->reject(ParentStockItem.NotActive)->reject(ParentStockItem.ParentStock.NotActive)", null, true).Name);
            Assert.Equal("Collection(HiredItem)", ocl.ExpressionType("HiredItem.allInstances->select((ItemMember.MemberHire.PickupDate >= #2005-08-01) and (ItemMember.MemberHire.PickupDate <= #2005-08-02))", null, true).Name);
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
            Assert.Contains(error, failure.Message);
        }
    }
}
