using System;
using System.Windows.Forms;
using System.Drawing;

namespace Melvirix.Classes
{
    /// <summary>
    /// Owns both the Graphics passed in and the font it creates; Dispose releases both, so the
    /// caller must not dispose or reuse the Graphics afterwards.
    /// </summary>
    public class LimitTextInput : IDisposable
    {
        /// <summary>
        /// Width limit in the units MeasureString returns for this font on the supplied Graphics.
        /// </summary>
        private const float MAX_STRING_WIDTH = 353.825f;
        private Font _thePrintPrevFont;
        private Graphics _theGraphics;
        public LimitTextInput(Graphics g)
        {
            _theGraphics = g;
            _thePrintPrevFont = new Font("Microsoft Sans Serif", 14, FontStyle.Regular);
        }
        
        /// <summary>
        /// Returns true when the key press should be blocked. The text measured is the text before
        /// the new character, so one character may still push it past the limit.
        /// </summary>
        public bool Check (TextBox textBox, char inputChar) 
        {
            // this method uses the TextBox to help with determining
            // if the max string width has been reached, beginning by
            // determining if the inputChar is backspace or 
            // the text box is highlighted for a text replacement
            if ((inputChar == (char)Keys.Back) || textBox.SelectionLength == textBox.Text.Length) 
            {
                return false;
            }
            // using the graphics context, measure the width of the string so far
            if (_theGraphics.MeasureString(textBox.Text, _thePrintPrevFont).Width > MAX_STRING_WIDTH) 
            {
                // max length reached
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same rule as the TextBox overload, for toolbar text boxes.
        /// </summary>
        public bool Check(ToolStripTextBox textBox, char inputChar)
        {
            // this method uses the TextBox to help with determining
            // if the max string width has been reached, beginning by
            // determining if the inputChar is backspace or 
            // the text box is highlighted for a text replacement
            if ((inputChar == (char)Keys.Back) || textBox.SelectionLength == textBox.Text.Length)
            {
                return false;
            }
            // using the graphics context, measure the width of the string so far
            if (_theGraphics.MeasureString(textBox.Text, _thePrintPrevFont).Width > MAX_STRING_WIDTH)
            {
                // max length reached
                return true;
            }
            return false;
        }
        /// <summary>
        /// Fields are nulled so a second Dispose call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_theGraphics != null)
            {
                _theGraphics.Dispose();
                _theGraphics = null;
            }
            if (_thePrintPrevFont != null)
            {
                _thePrintPrevFont.Dispose();
                _thePrintPrevFont = null;
            }
        }
    }
}
