// EvsaTo.DocketPrinter: sends raw codes to the docket printer, such as the code that kicks open the cash drawer
// wired to it. On Windows the codes go through the print spooler as a RAW document; elsewhere through CUPS
// (the printing system Mono's own printing uses), with its lp command and the raw option.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace EvsaTo
{
    public class DocketPrinter
    {
        /// <summary>Sends the drawer's open codes to the named printer, unchanged.</summary>
        public static void OpenCashDrawer(string PrinterName, byte[] OpenCodes)
        {
            // Unix and MacOSX take the CUPS path; any other platform value, such as Win32NT, goes
            // to the Windows spooler.
            if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
                SendRawToCups(PrinterName, OpenCodes);
            else
                SendRawToSpooler(PrinterName, OpenCodes);
        }

        private static void SendRawToCups(string PrinterName, byte[] Data)
        {
            // lp prints from a file, so the codes go into a new, empty temporary file; the finally
            // block deletes it whether lp succeeds or throws.
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, Data);
                // -d names the destination and -o raw has CUPS pass the bytes through unfiltered;
                // the printer name and the file path are quoted so that spaces in them survive.
                // UseShellExecute must be false for standard error to be redirected.
                ProcessStartInfo start = new ProcessStartInfo("lp", "-d \"" + PrinterName + "\" -o raw \"" + file + "\"");
                start.UseShellExecute = false;
                start.RedirectStandardError = true;
                using (Process lp = Process.Start(start))
                {
                    // Standard error is read to its end before WaitForExit, so a full pipe cannot
                    // leave lp blocked while this waits; a nonzero exit puts lp's message in the
                    // IOException.
                    string error = lp.StandardError.ReadToEnd();
                    lp.WaitForExit();
                    if (lp.ExitCode != 0)
                        throw new IOException("Printer " + PrinterName + ": " + error.Trim());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The sequential Unicode layout matches the DOC_INFO_1 structure that StartDocPrinter
        /// takes at level 1; as a class it is passed by reference, which gives the pointer the call
        /// expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class DocInfo
        {
            public string DocName = "Cash Drawer";
            /// <summary>
            /// A null output file sends the job to the printer, and the RAW data type has the
            /// spooler pass the bytes on without rendering them.
            /// </summary>
            public string OutputFile = null;
            public string DataType = "RAW";
        }

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool OpenPrinter(string PrinterName, out IntPtr Printer, IntPtr Defaults);
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool StartDocPrinter(IntPtr Printer, int Level, DocInfo Info);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr Printer);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr Printer, byte[] Data, int Count, out int Written);
        [DllImport("winspool.drv")]
        private static extern bool EndPagePrinter(IntPtr Printer);
        [DllImport("winspool.drv")]
        private static extern bool EndDocPrinter(IntPtr Printer);
        [DllImport("winspool.drv")]
        private static extern bool ClosePrinter(IntPtr Printer);

        private static void SendRawToSpooler(string PrinterName, byte[] Data)
        {
            IntPtr printer;
            // GetLastWin32Error gives the failing call's code here because these imports set
            // SetLastError.
            if (!OpenPrinter(PrinterName, out printer, IntPtr.Zero))
                throw new IOException("Printer " + PrinterName + " cannot be opened (error " + Marshal.GetLastWin32Error() + ").");
            try
            {
                int written;
                // The three calls run in order and stop at the first failure, which throws;
                // EndPagePrinter and EndDocPrinter are then skipped, and only ClosePrinter runs.
                if (!StartDocPrinter(printer, 1, new DocInfo()) || !StartPagePrinter(printer)
                    || !WritePrinter(printer, Data, Data.Length, out written))
                    throw new IOException("Printer " + PrinterName + " did not take the codes (error " + Marshal.GetLastWin32Error() + ").");
                EndPagePrinter(printer);
                EndDocPrinter(printer);
            }
            finally
            {
                // Releases the handle OpenPrinter gave, whether or not the job went through.
                ClosePrinter(printer);
            }
        }
    }
}
