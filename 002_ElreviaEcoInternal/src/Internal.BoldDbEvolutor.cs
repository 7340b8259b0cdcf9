/*
 * Declares a callback that receives a new and an old class definition, their matching member
 * mappings and a free parameter.
 */
using System;
using Elrevia.Eco.Persistence.ORMapping;

namespace Elrevia.Eco.Internal
{
	public delegate void TBoldMemberMappingPairAction(ClassDefinition NewClassDef, ClassDefinition OldClassDef, StructuralFeatureDefinition NewMemberMapping, StructuralFeatureDefinition OldMemberMapping, System.Object Param);
}
