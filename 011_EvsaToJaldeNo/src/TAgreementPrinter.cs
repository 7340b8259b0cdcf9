/*
 * Builds a hire docket report for one hire, applies a saved layout file when one exists, and then
 * prints or previews it. The two-argument constructor must run first, because the parameterless
 * one leaves the docket unset for PrintAgreement and ShowPreview.
 */
using System;
using System.IO;
using EvsaTo.JaldeNo.Units;
using Elrevia.Delphi;
using CoreClassesUnit;

namespace EvsaTo.JaldeNo
{
    [TUnitName("EvsaTo.JaldeNo.AgreementPrinter")]
    public class TAgreementPrinter
    {
        internal IHireEcoSpace EcoSpace;

        internal Hire FHire;

        internal string FFileName;

        internal THireDocket FHireDocket;

        public TAgreementPrinter()
        {
        }

        public TAgreementPrinter(IHireEcoSpace aEcoSpace, Hire aHire)
        {
            EcoSpace = aEcoSpace;
            FHire = aHire;
            // The layout path joins the application directory with a fixed file name. If that file
            // is absent, the docket keeps the layout it was built with.
            FFileName = string.Concat(frmMain.Utility.AppInfo.DirectoryName, "\\", "THireDocket.repx");
            FHireDocket = new THireDocket(EcoSpace, FHire);
            if (File.Exists(FFileName))
            {
                FHireDocket.LoadState(FFileName);
            }
        }

        public void PrintAgreement()
        {
            try
            {
                // A non-empty configured printer name sends the docket to that printer. An empty
                // name uses the overload that takes no printer.
                if (frmMain.SystemDefaults.AgreementPrinter.Length > 0)
                {
                    FHireDocket.Print(frmMain.SystemDefaults.AgreementPrinter);
                }
                else
                {
                    FHireDocket.Print();
                }
            }
            catch (Exception)
            {
                // Any exception from printing ends here with this message and is not rethrown, so
                // callers cannot tell whether the print succeeded.
                uUtilities.GraniteErrorBox("Error Printing Docket, Printer may Not be Attached or Ready to Print");
            }
        }

        public void ShowPreview()
        {
            FHireDocket.ShowPreview();
        }
    }
}
