/*
 * Declares callbacks for region events and for lock-manager progress counts.
 */
namespace Elrevia.Eco.Internal
{
	public delegate void TBoldRegionEvent(TBoldRegion Sender, int Event );

	public delegate void TBoldLockManagerProgressEvent(int completed, int queued);
}
