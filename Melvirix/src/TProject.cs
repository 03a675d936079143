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

		/// <summary>
		/// Adds a system with the next free id and outdoor address, and the project's design
		/// conditions, and returns it.
		/// </summary>
		public TSystem NewSystem()
		{
			TSystem system = new TSystem();
			int nextID = 1;
			int nextAddress = 0;
			for (int i = 0; i < systems.Count; i++)
			{
				TSystem other = (TSystem)systems[i];
				if (other.id >= nextID)
				{
					nextID = other.id + 1;
				}
				if (other.superlink == system.superlink && other.ouAddress >= nextAddress)
				{
					nextAddress = other.ouAddress + 1;
				}
			}
			system.id = nextID;
			system.ouAddress = nextAddress;
			system.systemName = nextID.ToString();
			system.project = this;
			system.designConditions.designConditionsName = designConditions.designConditionsName;
			system.designConditions.cooling.indoorDryBulb = designConditions.cooling.indoorDryBulb;
			system.designConditions.cooling.indoorWetBulb = designConditions.cooling.indoorWetBulb;
			system.designConditions.cooling.outdoorDryBulb = designConditions.cooling.outdoorDryBulb;
			system.designConditions.cooling.outdoorWetBulb = designConditions.cooling.outdoorWetBulb;
			system.designConditions.heating.indoorDryBulb = designConditions.heating.indoorDryBulb;
			system.designConditions.heating.indoorWetBulb = designConditions.heating.indoorWetBulb;
			system.designConditions.heating.outdoorDryBulb = designConditions.heating.outdoorDryBulb;
			system.designConditions.heating.outdoorWetBulb = designConditions.heating.outdoorWetBulb;
			system.designConditions.diversityFactor = designConditions.diversityFactor;
			systems.Add(system);
			return system;
		}

		/// <summary>
		/// Drops every system's undo and redo steps; the current state becomes the one undo
		/// goes back to.
		/// </summary>
		public void KILLUndoForAllSystems()
		{
			for (int i = 0; i < systems.Count; i++)
			{
				TSystem system = (TSystem)systems[i];
				system.undoList.Clear();
				system.redoList.Clear();
				system.createSnapshot(true);
			}
		}

		/// <summary>
		/// A SuperLink I project is read only: every control is disabled except those tagged
		/// "alwaysEnabled" (Cancel, Print ...). isForm keeps the form passed in enabled, so its
		/// always-enabled controls still work. Nothing changes for SuperLink II.
		/// </summary>
		public void DisableAllControls(Control control, bool isForm)
		{
			if (superLinkVersion == 1)
			{
				if (control.Tag as string == "alwaysEnabled" || isForm)
				{
					control.Enabled = true;
				}
				else
				{
					control.Enabled = false;
				}
				if (control.HasChildren)
				{
					foreach (Control child in control.Controls)
					{
						DisableAllControls(child, false);
					}
				}
			}
		}

		/// <summary>
		/// The systems sorted by SuperLink, then outdoor address, as the print orders them.
		/// </summary>
		public ArrayList getSystemsBySuperlink()
		{
			ArrayList sortItems = new ArrayList();
			for (int i = 0; i < systems.Count; i++)
			{
				TSystem system = (TSystem)systems[i];
				TSortItem item = new TSortItem();
				item.id = i;
				item.value = system.superlink;
				item.value2 = system.ouAddress;
				sortItems.Add(item);
			}
			TSorter.sort2(sortItems);
			ArrayList sorted = new ArrayList();
			for (int i = 0; i < sortItems.Count; i++)
			{
				sorted.Add(systems[((TSortItem)sortItems[i]).id]);
			}
			return sorted;
		}

		/// <summary>
		/// The catalogue's facts about an outdoor model; a combination also lists its modules.
		/// </summary>
		public Melvirix.Classes.OutdoorUnitInfo GetOutdoorUnitInfo(string model)
		{
			Melvirix.Classes.OutdoorUnitInfo info = new Melvirix.Classes.OutdoorUnitInfo();
			info.ModelName = model;
			info.SystemType = projectSpace.peltetixData.getOUSystemType(model);
			info.Capacity = projectSpace.peltetixData.getOUCapacityCode(model);
			info.CombinationUnits = projectSpace.peltetixData.getOutdoorCombinationModels(model);
			return info;
		}
	}
}
