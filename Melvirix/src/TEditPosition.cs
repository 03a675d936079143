/*
 * Holds an edit position: x and y, width and height, the piping object, and the isLength and
 * isBends flags.
 */
using System.Windows.Forms;

namespace Melvirix
{
    /// <summary>
    /// Summary description for TEditPosition.
    /// </summary>
    class TEditPosition
    {
        public int x;
        public int y;
        public TPipingObject pipingObject;
        public int width;
        public int height;
        public bool isLength;
        public bool isBends;

        public TEditPosition()
        {
        }
    }
}
