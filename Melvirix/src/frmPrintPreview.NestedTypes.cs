/*
 * Helper types nested in frmPrintPreview. A PreviewLocalizer subclass swaps the listed DevExpress
 * print-preview UI strings for project-translator text and defers all other ids to the base class.
 * The remaining types are data holders: a struct of two float coordinate pairs, a caution record
 * with type, description, icon and priority, a small class hierarchy for list styles with a bullet
 * counter, an enum of list kinds, and a material line of quantity, model, cost and description.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Localization;
using GroupBox = System.Windows.Forms.GroupBox;
using PrintDialog = System.Windows.Forms.PrintDialog;

namespace Melvirix
{
    public partial class frmPrintPreview : Form
    {
        public partial class PELTETIXPrintLocalizer : PreviewLocalizer
        {
            /// <summary>
            /// Maps each preview string id to text from the project translator. Ids without a case
            /// here get the base localizer's text.
            /// </summary>
            public override string GetLocalizedString(PreviewStringId id)
            {

                // Each listed id does a fresh lookup on _projectSpace.translator, so that member
                // must be set before the preview asks for any of these strings or the call throws;
                // case order has no effect because C# requires distinct labels.
                switch (id)
                {
                    case PreviewStringId.Bar_Exit:
                        return _projectSpace.translator.getString(296);
                    case PreviewStringId.Bar_File:
                        return _projectSpace.translator.getString(297);
                    case PreviewStringId.Bar_Format:
                        return _projectSpace.translator.getString(298);

                    case PreviewStringId.Action_Pdf:
                        return _projectSpace.translator.getString(165);
                    case PreviewStringId.Action_Html:
                        return _projectSpace.translator.getString(166);
                    case PreviewStringId.Action_Xls:
                        return _projectSpace.translator.getString(299);
                    case PreviewStringId.Action_Xlsx:
                        return _projectSpace.translator.getString(300);
                    case PreviewStringId.Action_Rtf:
                        return _projectSpace.translator.getString(302);
                    case PreviewStringId.Action_Text:
                        return _projectSpace.translator.getString(301);
                    case PreviewStringId.Action_Csv:
                        return _projectSpace.translator.getString(175);
                    case PreviewStringId.Action_Mht:
                        return _projectSpace.translator.getString(303);
                    case PreviewStringId.Find_Previous:
                        return _projectSpace.translator.getString(304);
                    case PreviewStringId.Find_FindButton_Content:
                        return _projectSpace.translator.getString(307);
                    case PreviewStringId.Find_CountOfPages_Format:
                        return _projectSpace.translator.getString(308);
                    case PreviewStringId.BarItem_Caption:
                        return _projectSpace.translator.getString(295);


                    case PreviewStringId.Actions_MaximizeWindow:
                        return _projectSpace.translator.getString(303);
                    case PreviewStringId.Actions_RightToLeft:
                        return _projectSpace.translator.getString(300);
                    case PreviewStringId.Navigation_ShowTOC:
                        return _projectSpace.translator.getString(310);
                    case PreviewStringId.Navigation_ClearBookmark:
                        return _projectSpace.translator.getString(311);
                    case PreviewStringId.Navigation_AddBookmark:
                        return _projectSpace.translator.getString(312);
                    case PreviewStringId.Navigation_ManageBookmarks:
                        return _projectSpace.translator.getString(313);
                    case PreviewStringId.Navigation_LastPage:
                        return _projectSpace.translator.getString(314);
                    case PreviewStringId.Navigation_NextPage:
                        return _projectSpace.translator.getString(315);
                    case PreviewStringId.Navigation_PreviousPage:
                        return _projectSpace.translator.getString(316);
                    case PreviewStringId.Navigation_FirstPage:
                        return _projectSpace.translator.getString(317);
                    case PreviewStringId.Zoom_Custom:
                        return _projectSpace.translator.getString(318);
                    case PreviewStringId.Zoom_ZoomOut:
                        return _projectSpace.translator.getString(319);
                    case PreviewStringId.Zoom_ZoomIn:
                        return _projectSpace.translator.getString(321);
                    case PreviewStringId.Navigation_OnePage:
                        return _projectSpace.translator.getString(175);
                    case PreviewStringId.Navigation_FacingPages:
                        return _projectSpace.translator.getString(301);
                    case PreviewStringId.Navigation_WholePage:
                        return _projectSpace.translator.getString(302);

                    case PreviewStringId.Navigation_MultiplePages:
                        return _projectSpace.translator.getString(322);
                    case PreviewStringId.Navigation_BookPage:
                        return _projectSpace.translator.getString(323);
                    case PreviewStringId.Parameters_Button:
                        return _projectSpace.translator.getString(324);
                    case PreviewStringId.Editing_Button:
                        return _projectSpace.translator.getString(325);
                    case PreviewStringId.Navigation_CustomPage:
                        // Wraps one translated word in a bracketed pattern: if getString(295)
                        // returns T, the result is "[T #]".
                        return "[" + _projectSpace.translator.getString(295) + " #]";
                    case PreviewStringId.Navigation_CustomPage_NoPageText:
                        // Joins three lookups inside brackets: with strings A, B and C for 295,
                        // 113 and 327 the result is "[A # B C#]", with no space before the final
                        // #.
                        return "[" + _projectSpace.translator.getString(295) + " # " +
                               _projectSpace.translator.getString(113) + " " +
                               _projectSpace.translator.getString(327) + "#]";
                    // These three filter captions each wrap a single translated string in square
                    // brackets, so T becomes "[T]".
                    case PreviewStringId.CheckBoxFilter_ItemAll:
                        return "[" + _projectSpace.translator.getString(326) + "]";
                    case PreviewStringId.CheckBoxFilter_SelectAllButton_Content:
                        return "[" + _projectSpace.translator.getString(328) + "]";
                    case PreviewStringId.CheckBoxFilter_CancelButton_Content:
                        return "[" + _projectSpace.translator.getString(329) + "]";
                    // Any id without a case keeps the text supplied by the DevExpress
                    // PreviewLocalizer base class.
                    default:
                        return base.GetLocalizedString(id);
                }
            }
        }

        /// <summary>
        /// Two float coordinate pairs, (X1, Y1) and (X2, Y2), stored as given with no ordering or
        /// range check.
        /// </summary>
        private struct PrintPosAdjustment
        {
            /// <summary>
            /// Chaining to this() zero-initializes the auto-property backing fields first, which C#
            /// struct rules require before the property setters can run inside the constructor.
            /// </summary>
            public PrintPosAdjustment(float x1, float y1, float x2, float y2) : this()
            {
                X1 = x1;
                Y1 = y1;
                X2 = x2;
                Y2 = y2;
            }
            public float X1 { get; set; }
            public float Y1 { get; set; }
            public float X2 { get; set; }
            public float Y2 { get; set; }
        }
        /// <summary>
        /// Record of one caution: three strings and an int Priority, copied unchanged from the
        /// constructor with no validation.
        /// </summary>
        private class CautionContainer
        {
            public string CautionType { get; set; }
            public string Description { get; set; }
            public string Icon { get; set; }
            public int Priority { get; set; }

            public CautionContainer(string type, string desc, string icon, int priority)
            {
                CautionType = type;
                Description = desc;
                Icon = icon;
                Priority = priority;
            }
        }

        /// <summary>
        /// Abstract root for list styles; the internal constructor limits subclassing to this
        /// assembly, and it carries no state, so the subclass type itself marks the style.
        /// </summary>
        private abstract class PrintedListBase
        {
            internal PrintedListBase()
            {
            }
        }
        private class PrintedNoList : PrintedListBase
        {
            internal PrintedNoList() : base()
            {
            }
        }
        /// <summary>
        /// Adds a bullet counter that starts at 0 on construction and changes only through its
        /// setter.
        /// </summary>
        private class PrintedBulletedList : PrintedListBase
        {
            internal PrintedBulletedList() : base()
            {
                BulletNumber = 0;
            }
            internal int BulletNumber { get; set; }
        }
        /// <summary>
        /// Implicit values: None is 0, which is also the default for an unassigned field, and
        /// Numbered is 1.
        /// </summary>
        private enum BulletedListEnum
        {
            None,
            Numbered
        }
        /// <summary>
        /// Mutable value type with public fields; a default instance has qty 0, cost 0 and null
        /// model and description.
        /// </summary>
        private struct material
        {
            public int qty;
            public string model;
            public float cost;
            public string description;
        }

    }
}
