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

		public TProject NewProject()
		{
			throw new NotImplementedException();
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
