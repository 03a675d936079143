using System.Collections;
using System.Data;

namespace Melvirix
{
	/// <summary>
	/// One undo step of a system: copies of its tree, controllers and palette.
	/// </summary>
	public class TSystemSnapshot
	{
		public ArrayList pipingComponents;	//TPipingObject
		public ArrayList controllers;		//TRemoteController
		public DataSet palette;
	}
}
