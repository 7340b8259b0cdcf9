/*
 * Creates IContent for a .NET object; CreateContentFailed receives both the content and the
 * object.
 */
using Elrevia.Eco.ObjectRepresentation;

namespace Elrevia.Eco.ObjectImplementation {
	public interface IInternalObjectContentFactory {
		ObjectImplementation.IContent CreateContent(object dotNetObject);
		void CreateContentFailed(ObjectImplementation.IContent obj, object dotNetObject);
	}
}
