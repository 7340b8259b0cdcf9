/*
 * Declares the abstract Person class with a UML element Id and the Person stereotype, implementing
 * ILoopBack and IObjectProvider, and nests two classes that declare no members here.
 */
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.Services;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlCodeAttributes;
namespace CoreClassesUnit {
[TUnitName("CoreClassesUnit")]
[UmlElement(Id = "b79c6ef1-035e-40e7-a855-1df7cf4732fe")]
[UmlMetaAttribute("stereotype", "Person")]
public abstract partial class Person : Elrevia.Eco.ObjectImplementation.ILoopBack, Elrevia.Eco.ObjectRepresentation.IObjectProvider {
  public class Eco_LoopbackIndices {
  }
  /// <summary>
  /// Implements IPersonList on top of ObjectListAdapter, without adding any members of its own.
  /// </summary>
  public class PersonListAdapter : Elrevia.Eco.ObjectImplementation.ObjectListAdapter, IPersonList {
  }
}
}
