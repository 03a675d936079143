/*
 * Turns a requested model name into the name its technical document is filed under, then prints
 * that document through _genericTechItemPrint. Models containing KXE6D are retried under older
 * series names until one is found.
 */
namespace Melvirix
{
    using DevExpress.XtraPrinting;
    using System;
    using System.Collections;
    using System.Windows.Forms;

    public partial class frmPrintPreview : Form
    {
        /// <summary>
        /// Returns the result of the last _genericTechItemPrint call. firstPage is passed by
        /// reference into every attempt, so each call sees any change the previous one made.
        /// </summary>
        private bool genericTechItemPrint(CreateAreaEventArgs e, string model, string fileType, ArrayList printedDocs, ref bool firstPage, float paperWidth, float paperHeight, float pageAspect)
        {
            bool found = false;
            // In 50 Hz projects, RC-EX1 is printed as RC-EX1A; every other case goes through the
            // alternative-controller lookup.
            if ((model == "RC-EX1") && (this._project.ProjectMode == (int)eProjectMode.Hz50))
            {
                model = "RC-EX1A";
            }
            else
            {
                model = this.alternativeRemoteControllerModel(model, (eProjectMode) this._project.ProjectMode);
            }
            // Combined catalogue names are reduced to one model so that a single document is
            // looked up.
            if (model == "MH-RC-ENO-1i,1iC")
            {
                model = "MH-RC-ENO-1i";
            }
            if (model == "SC-BGWNA-A/A1")
            {
                model = "SC-BGWNA-A1";
            }
            // Replace removes every "/1", not only the trailing one: "AB/1C/1" becomes "ABC".
            if (model.EndsWith("/1"))
            {
                model = model.Replace("/1", "");
            }
            // Tries the variants in the order KXE6D, KXE6B, KXE6A, KXE6 and stops at the first
            // that reports found. Each variant is built from the original model, so "X-KXE6D"
            // yields "X-KXE6B", then "X-KXE6A".
            if (model.Contains("KXE6D"))
            {
                found = this._genericTechItemPrint(e, model, fileType, printedDocs, ref firstPage, paperWidth, paperHeight, pageAspect);
                if (!found)
                {
                    string newModel = model.Replace("KXE6D", "KXE6B");
                    found = this._genericTechItemPrint(e, newModel, fileType, printedDocs, ref firstPage, paperWidth, paperHeight, pageAspect);
                    if (!found)
                    {
                        newModel = model.Replace("KXE6D", "KXE6A");
                        found = this._genericTechItemPrint(e, newModel, fileType, printedDocs, ref firstPage, paperWidth, paperHeight, pageAspect);
                        if (!found)
                        {
                            newModel = model.Replace("KXE6D", "KXE6");
                            found = this._genericTechItemPrint(e, newModel, fileType, printedDocs, ref firstPage, paperWidth, paperHeight, pageAspect);
                        }
                    }
                }
                return found;
            }
            // Any model without KXE6D gets a single attempt.
            return this._genericTechItemPrint(e, model, fileType, printedDocs, ref firstPage, paperWidth, paperHeight, pageAspect);
        }
    }
}
