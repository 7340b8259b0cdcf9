/*
 * Creates a new object for a class given as an IClass, a CLR Type or a class name.
 */
namespace Elrevia.Eco.Services
{
	using System;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.UmlRt;

	public interface IObjectFactoryService
	{
		IObjectInstance CreateNewObject(IClass c);
		IObjectInstance CreateNewObject(Type t);
		IObjectInstance CreateNewObject(string className);
	}
}
