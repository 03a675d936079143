/*
 * Holds nine on/off switches for what the diagram shows. The constructor reads them from a text
 * file beside the exe, and saveViewSettings writes them all back. Every field starts true, so a
 * missing file or a missing line leaves that item shown.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// What the diagram shows. Kept beside the exe in ViewSettings.txt, one name=value a line.
	/// </summary>
	public class TViewSettings
	{
		public bool unitName = true;
		public bool roomName = true;
		public bool SLAddress = true;
		public bool actualHeatLoad = true;
		public bool requiredHeatLoad = true;
		public bool pipeSize = true;
		public bool pipeLength = true;
		public bool bends = true;
		public bool cooling = true;

		private string fileName = Application.StartupPath + "\\ViewSettings.txt";

		public TViewSettings()
		{
			if (!File.Exists(fileName))
				return;
			foreach (string line in File.ReadAllLines(fileName))
			{
				// A line with no '=' or more than one is skipped, and so is a name the switch does
				// not know.
				string[] parts = line.Split('=');
				if (parts.Length != 2)
					continue;
				// Only "True" after trimming gives true, e.g. "bends= True" is true but
				// "bends=true" or "bends=1" is false.
				bool value = parts[1].Trim() == Boolean.TrueString;
				switch (parts[0].Trim())
				{
					case "unitName": unitName = value; break;
					case "roomName": roomName = value; break;
					case "SLAddress": SLAddress = value; break;
					case "actualHeatLoad": actualHeatLoad = value; break;
					case "requiredHeatLoad": requiredHeatLoad = value; break;
					case "pipeSize": pipeSize = value; break;
					case "pipeLength": pipeLength = value; break;
					case "bends": bends = value; break;
					case "cooling": cooling = value; break;
				}
			}
		}

		public void saveViewSettings()
		{
			// Joining a bool to a string writes "True" or "False", the exact form the reader above
			// accepts.
			File.WriteAllLines(fileName, new string[]
			{
				"unitName=" + unitName,
				"roomName=" + roomName,
				"SLAddress=" + SLAddress,
				"actualHeatLoad=" + actualHeatLoad,
				"requiredHeatLoad=" + requiredHeatLoad,
				"pipeSize=" + pipeSize,
				"pipeLength=" + pipeLength,
				"bends=" + bends,
				"cooling=" + cooling
			});
		}
	}
}
