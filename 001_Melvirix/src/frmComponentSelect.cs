using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Melvirix
{
    public partial class frmComponentSelect : Form
    {
        #region internal classes

        /// <summary>
        /// Pairs an outdoor unit with a line number; the values are stored unchecked.
        /// </summary>
        private class OUSL
        {
            public int OU { get; set; }
            public int SL { get; set; }

            public OUSL(int ou, int sl)
            {
                OU = ou;
                SL = sl;
            }
        }
        /// <summary>
        /// Like OUSL but also holds the pipe count chosen for that outdoor unit and line number.
        /// </summary>
        private class SelectedNumPipes
        {
            public int OU { get; set; }
            public int SL { get; set; }
            public int NumPipes { get; set; }

            public SelectedNumPipes(int ou, int sl, int numPipes)
            {
                OU = ou;
                SL = sl;
                NumPipes = numPipes;
            }
        }
        /// <summary>
        /// Exception used as a signal to carry records out of the throwing code; both lists start
        /// empty, so a catch handler must check counts instead of assuming entries exist.
        /// </summary>
        private class RemoveSize15sException : Exception
        {
            public List<OUSL> OUSL_List;
            public List<SelectedNumPipes> NumPipes_List;

            public RemoveSize15sException() : base()
            {
                OUSL_List = new List<OUSL>();
                NumPipes_List = new List<SelectedNumPipes>();
            }
        }
        #endregion
    }
}
