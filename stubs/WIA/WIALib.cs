// Stand-in for the WIA scanner/camera library (Interop.WIALib.dll): a device layer that finds no device.
// Only the members the code calls. The caller releases every object it gets as a COM object, which a
// managed stand-in is not, so creating the WIA object fails with a COM error saying no device is available.
namespace WIALib
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public enum WiaFlag { SingleImage }
    public enum WiaIntent { ImageTypeColor }

    public class WiaClass
    {
        public WiaClass() => throw new COMException("No WIA device is available on this machine.");

        public object Devices => new CollectionClass();

        public object Create(ref object device) => null;
    }

    public class CollectionClass : IEnumerable
    {
        private readonly List<object> items = new List<object>();
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class ItemClass
    {
        public object GetItemsFromUI(WiaFlag flags, WiaIntent intent) => new CollectionClass();

        public void Transfer(string fileName, bool asyncTransfer) => throw new COMException("No WIA device is available on this machine.");
    }
}
