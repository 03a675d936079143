using System;

namespace Melvirix
{
	/// <summary>
	/// What every open project shares: the translator, the product data and the view settings.
	/// </summary>
	public class TProjectSpace
	{
		public TTranslator translator;
		public TPELTETIXData peltetixData;
		public TViewSettings viewSettings;

		public TProjectSpace()
		{
			translator = new TTranslator();
			peltetixData = new TPELTETIXData();
			viewSettings = new TViewSettings();
		}

		/// <summary>
		/// A SuperLink II project with one empty system, not yet saved, with the rating
		/// conditions as its design conditions.
		/// </summary>
		public TProject NewProject()
		{
			TProject project = new TProject();
			project.projectSpace = this;
			project.projectFilename = "";
			project.projectName = "";
			project.projectNumber = "";
			project.superLinkVersion = 2;
			project.ProjectMode = (int)eProjectMode.Hz50;
			project.designConditions.designConditionsName = "";
			project.designConditions.cooling.indoorDryBulb = 27;
			project.designConditions.cooling.indoorWetBulb = 19;
			project.designConditions.cooling.outdoorDryBulb = 35;
			project.designConditions.cooling.outdoorWetBulb = 24;
			project.designConditions.heating.indoorDryBulb = 20;
			project.designConditions.heating.indoorWetBulb = 15;
			project.designConditions.heating.outdoorDryBulb = 7;
			project.designConditions.heating.outdoorWetBulb = 6;
			project.NewSystem();
			return project;
		}

		public void SaveProjectAs(TProject project, TMRU MRU)
		{
			throw new NotImplementedException();
		}

		public void SaveProject(string fileName, TProject project)
		{
			throw new NotImplementedException();
		}
	}
}
