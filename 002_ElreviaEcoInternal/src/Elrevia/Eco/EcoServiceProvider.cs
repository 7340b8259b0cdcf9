namespace Elrevia.Eco
{
    using System;
    using System.Collections;
    using Elrevia.Eco.ObjectRepresentation;

    /// <summary>The services registered by their service type, as the type system service hands them out.</summary>
    public sealed class EcoServiceProvider : IEcoServiceProvider
    {
        private readonly Hashtable fServices = new Hashtable();

        public void RegisterEcoService(Type serviceType, object service)
        {
            fServices[serviceType] = service;
        }

        public object GetEcoService(Type serviceType)
        {
            return fServices[serviceType];
        }
    }
}
