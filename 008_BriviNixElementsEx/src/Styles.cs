namespace BriviNix.ElementsEx
{
	/// <summary>
	/// Border drawn around an Elements control (see CanvasUtilities.DrawBorder). Dot is a dotted
	/// frame, used by the OutlookBar.
	/// </summary>
	public enum BorderStyle { None, Raised, Sunken, Flat, Ridge, Groove, Dot }

	/// <summary>
	/// Tint applied to an image (see ImageProcess.LightenDarkenImage). UseImage and None leave it as is.
	/// </summary>
	public enum DrawStyle { None, UseImage, Light, LightLight, Dark, DarkDark, Gray, LightGray, LightLightGray, DarkGray, DarkDarkGray }

	/// <summary>
	/// Look of a button drawn by CanvasUtilities.DrawButton.
	/// </summary>
	public enum CustomButtonState { Normal, Pushed, Flyover }

	/// <summary>
	/// How the StatusBar draws its sizing grip.
	/// </summary>
	public enum SizingGripStyle { Ridges, Triangle, Image, OwnerDraw }

	/// <summary>
	/// RetainSegmentSize: a resize changes the rows and columns. AutoSizeControl: a resize changes
	/// the segment size and keeps the rows and columns.
	/// </summary>
	public enum LedResizeMode { RetainSegmentSize, AutoSizeControl }

	/// <summary>
	/// States a dial-up connection passes through while it is made.
	/// </summary>
	public enum RasConnectionState { OpenPort, PortOpened, ConnectDevice, DeviceConnected, Authenticate, Authenticated, Connected, Disconnected }

	/// <summary>
	/// Why a dial-up attempt failed.
	/// </summary>
	public enum RasError { None, PortNotAvailable, NoDialTone, LineBusy, NoAnswer, AuthenticationFailure, Disconnected, Unknown }
}
