/*
 * Declares TEcoPersistenceMapperProvider, an empty subclass of PersistenceMapperProvider marked
 * with a unit-name attribute, so all of its behavior comes from the base class.
 */
using EvsaTo.JaldeNo.Units;
using Elrevia.Delphi;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Handles;
using SnowClassesUnit;
using CoreClassesUnit;
using Elrevia.Eco.Services;

namespace EcoPersistenceMapperProvider
{
	[TUnitName("EcoPersistenceMapperProvider")]
	public class TEcoPersistenceMapperProvider : PersistenceMapperProvider
	{
	}
}
