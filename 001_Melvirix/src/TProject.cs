using System;
using System.Collections;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// One project: its systems, controllers, design conditions and the units it is shown in.
	/// </summary>
	public class TProject
	{
		public TProjectSpace projectSpace;
		public TProjectRegion projectRegion;
		public TDesignConditions designConditions;
		public TCorrectionFactorOptions correctionOptions;

		public ArrayList systems;				//TSystem
		public ArrayList centralControllers;	//TCentralController
		public ArrayList superLinkBMS;			//TSuperLinkBMS
		public ArrayList BMSControllers;		//TBMSController

		public string projectFilename;
		public string projectName;
		public string projectNumber;

		public int ProjectMode;					//eProjectMode as an int
		public int superLinkVersion;			//1 = SuperLink I, 2 = SuperLink II
		public float discount;
		public bool EnableMasterSlaveSetting;

		public TProject()
		{
			systems = new ArrayList();
			centralControllers = new ArrayList();
			superLinkBMS = new ArrayList();
			BMSControllers = new ArrayList();
			projectRegion = new TProjectRegion();
			designConditions = new TDesignConditions();
			correctionOptions = new TCorrectionFactorOptions();
		}

		public TSystem NewSystem()
		{
			throw new NotImplementedException();
		}

		public void KILLUndoForAllSystems()
		{
			throw new NotImplementedException();
		}

		public void DisableAllControls(Control control, bool disable)
		{
			throw new NotImplementedException();
		}

		public Melvirix.Classes.OutdoorUnitInfo GetOutdoorUnitInfo(string model)
		{
			throw new NotImplementedException();
		}
	}
}
