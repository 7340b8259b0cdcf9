/*
 * Abstract base for orderBy and orderDescending whose Evaluate always throws, so subclasses only
 * supply their signatures in Init.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.ObjectRepresentation;

    internal abstract partial class OrderingOperation : OclOperationBase
    {
        public override void Evaluate(IOclOperationParameters Params)
        {
            throw new Exception("Internal Error, this should never be called");
        }
    }
}
