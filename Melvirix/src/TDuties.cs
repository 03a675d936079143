using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// Summary description for TDuties.
	/// </summary>
	public class TDuties
	{
		/// <summary>
		/// Duty figures with no units enforced here; all start at zero.
		/// </summary>
		public float total;
		public float sensible;
		public float heating;

        public TDuties()
        {
            
        }
	}
}
