/*
 * Returns collection content through either GetContent or ShareContent.
 */
namespace Elrevia.Eco.ObjectRepresentation.Impl
{
	internal interface ICollectionContentImplProvider
	{
		ElementCollectionContentImpl GetContent();
		ElementCollectionContentImpl ShareContent();
	}
}
