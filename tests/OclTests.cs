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
        }
    }
}
