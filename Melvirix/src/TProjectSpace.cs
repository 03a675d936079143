using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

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
		/// A SuperLink II project, not yet saved, with the rating conditions as its design
		/// conditions. Its one empty system is added by the caller with NewSystem, as
		/// mnuNewProject does, so that the system it fills in is systems[0].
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
			return project;
		}

		/// <summary>
		/// Asks for a file name, saves the project there and puts it at the top of the recent
		/// files. Nothing happens when the dialog is cancelled.
		/// </summary>
		public void SaveProjectAs(TProject project, TMRU MRU)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Title = translator.getString(957);
				dialog.Filter = "Melvirix (*.prj)|*.prj";
				dialog.DefaultExt = "prj";
				dialog.InitialDirectory = TDeclarations.defaultProjectFolder;
				dialog.FileName = project.projectName;
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					SaveProject(dialog.FileName, project);
					MRU.addFile(dialog.FileName);
				}
			}
		}

		/// <summary>
		/// Writes the whole project as one XML file: its own fields, region, design conditions
		/// and correction options, the central and BMS controllers, and each system with its
		/// tree, remote controllers and palette rows. The project then carries the file name.
		/// </summary>
		public void SaveProject(string fileName, TProject project)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("MelvirixProject");
			doc.AppendChild(root);
			writeFields(root, project);
			writeFields(addElement(root, "Region"), project.projectRegion);
			writeDesignConditions(addElement(root, "DesignConditions"), project.designConditions);
			writeFields(addElement(root, "CorrectionOptions"), project.correctionOptions);
			writeComponents(addElement(root, "CentralControllers"), project.centralControllers);
			writeComponents(addElement(root, "BMSControllers"), project.BMSControllers);
			XmlElement superLinkBMS = addElement(root, "SuperLinkBMS");
			for (int i = 0; i < project.superLinkBMS.Count; i++)
			{
				writeFields(addElement(superLinkBMS, "Item"), project.superLinkBMS[i]);
			}
			XmlElement systems = addElement(root, "Systems");
			for (int i = 0; i < project.systems.Count; i++)
			{
				TSystem system = (TSystem)project.systems[i];
				XmlElement systemElement = addElement(systems, "System");
				writeFields(systemElement, system);
				writeDesignConditions(addElement(systemElement, "DesignConditions"), system.designConditions);
				writeComponents(addElement(systemElement, "Components"), system.pipingComponents);
				writeComponents(addElement(systemElement, "Controllers"), system.controllers);
				XmlElement paletteElement = addElement(systemElement, "Palette");
				DataTable table = system.palette.Tables["Palette"];
				foreach (DataRow row in table.Rows)
				{
					if (row.RowState == DataRowState.Deleted)
					{
						continue;
					}
					XmlElement rowElement = addElement(paletteElement, "Row");
					foreach (DataColumn column in table.Columns)
					{
						if (row[column] != DBNull.Value)
						{
							rowElement.SetAttribute(column.ColumnName, formatValue(row[column]));
						}
					}
				}
			}
			doc.Save(fileName);
			project.projectFilename = fileName;
		}

		/// <summary>
		/// Reads a project written by SaveProject. Each system starts with no undo steps.
		/// </summary>
		public TProject OpenProject(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(fileName);
			XmlElement root = doc.DocumentElement;
			TProject project = new TProject();
			project.projectSpace = this;
			readFields(root, project);
			project.projectFilename = fileName;
			readFields(getElement(root, "Region"), project.projectRegion);
			readDesignConditions(getElement(root, "DesignConditions"), project.designConditions);
			readFields(getElement(root, "CorrectionOptions"), project.correctionOptions);
			readComponents(getElement(root, "CentralControllers"), project.centralControllers);
			readComponents(getElement(root, "BMSControllers"), project.BMSControllers);
			foreach (XmlElement item in getElement(root, "SuperLinkBMS").ChildNodes)
			{
				TSuperLinkBMS bms = new TSuperLinkBMS();
				readFields(item, bms);
				project.superLinkBMS.Add(bms);
			}
			foreach (XmlElement systemElement in getElement(root, "Systems").ChildNodes)
			{
				TSystem system = new TSystem();
				system.project = project;
				readFields(systemElement, system);
				readDesignConditions(getElement(systemElement, "DesignConditions"), system.designConditions);
				readComponents(getElement(systemElement, "Components"), system.pipingComponents);
				readComponents(getElement(systemElement, "Controllers"), system.controllers);
				DataTable table = system.palette.Tables["Palette"];
				foreach (XmlElement rowElement in getElement(systemElement, "Palette").ChildNodes)
				{
					DataRow row = table.NewRow();
					foreach (DataColumn column in table.Columns)
					{
						if (rowElement.HasAttribute(column.ColumnName))
						{
							row[column] = Convert.ChangeType(rowElement.GetAttribute(column.ColumnName), column.DataType, CultureInfo.InvariantCulture);
						}
					}
					table.Rows.Add(row);
				}
				project.systems.Add(system);
			}
			project.KILLUndoForAllSystems();
			return project;
		}

		#region project file helpers
		private static XmlElement addElement(XmlElement parent, string name)
		{
			XmlElement element = parent.OwnerDocument.CreateElement(name);
			parent.AppendChild(element);
			return element;
		}

		private static XmlElement getElement(XmlElement parent, string name)
		{
			return (XmlElement)parent.SelectSingleNode(name);
		}

		/// <summary>
		/// Numbers, flags, texts and enums are kept; lists, pictures and links to other objects
		/// are not fields of a plain value and are written by the callers.
		/// </summary>
		private static bool isPlainValue(Type type)
		{
			Type valueType = Nullable.GetUnderlyingType(type) ?? type;
			return valueType.IsPrimitive || valueType.IsEnum || valueType == typeof(string) || valueType == typeof(decimal);
		}

		/// <summary>
		/// Writes the public fields and the properties that can be set back (setter of any
		/// access) as attributes in the invariant culture; a null value is left out.
		/// </summary>
		private static void writeFields(XmlElement element, object item)
		{
			foreach (FieldInfo field in item.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (isPlainValue(field.FieldType) && field.GetValue(item) != null)
				{
					element.SetAttribute(field.Name, formatValue(field.GetValue(item)));
				}
			}
			foreach (PropertyInfo property in item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (isPlainValue(property.PropertyType) && property.GetSetMethod(true) != null && property.GetIndexParameters().Length == 0 && property.GetValue(item, null) != null)
				{
					element.SetAttribute(property.Name, formatValue(property.GetValue(item, null)));
				}
			}
		}

		/// <summary>
		/// Floating point values are written so that they read back to the same value.
		/// </summary>
		private static string formatValue(object value)
		{
			if (value is float)
			{
				return ((float)value).ToString("R", CultureInfo.InvariantCulture);
			}
			if (value is double)
			{
				return ((double)value).ToString("R", CultureInfo.InvariantCulture);
			}
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		private static object parseValue(string text, Type type)
		{
			Type valueType = Nullable.GetUnderlyingType(type) ?? type;
			if (valueType.IsEnum)
			{
				return Enum.Parse(valueType, text);
			}
			return Convert.ChangeType(text, valueType, CultureInfo.InvariantCulture);
		}

		private static void readFields(XmlElement element, object item)
		{
			foreach (FieldInfo field in item.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (isPlainValue(field.FieldType) && element.HasAttribute(field.Name))
				{
					field.SetValue(item, parseValue(element.GetAttribute(field.Name), field.FieldType));
				}
			}
			foreach (PropertyInfo property in item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (isPlainValue(property.PropertyType) && property.GetSetMethod(true) != null && property.GetIndexParameters().Length == 0 && element.HasAttribute(property.Name))
				{
					property.GetSetMethod(true).Invoke(item, new object[] { parseValue(element.GetAttribute(property.Name), property.PropertyType) });
				}
			}
		}

		private static void writeDesignConditions(XmlElement element, TDesignConditions conditions)
		{
			writeFields(element, conditions);
			writeFields(addElement(element, "Cooling"), conditions.cooling);
			writeFields(addElement(element, "Heating"), conditions.heating);
		}

		private static void readDesignConditions(XmlElement element, TDesignConditions conditions)
		{
			readFields(element, conditions);
			readFields(getElement(element, "Cooling"), conditions.cooling);
			readFields(getElement(element, "Heating"), conditions.heating);
		}

		/// <summary>
		/// One element per part, named after its class; an indoor unit also holds its optional
		/// parts, a remote controller free end the id of its indoor unit.
		/// </summary>
		private static void writeComponents(XmlElement element, ArrayList components)
		{
			for (int i = 0; i < components.Count; i++)
			{
				TPipingObject component = (TPipingObject)components[i];
				XmlElement componentElement = addElement(element, component.GetType().Name);
				writeFields(componentElement, component);
				if (component is TIndoor)
				{
					foreach (TMHIData.OptionalPart part in ((TIndoor)component).OptionParts)
					{
						writeFields(addElement(componentElement, "OptionalPart"), part);
					}
				}
				if (component is TRemoteControllerFreeEnd && ((TRemoteControllerFreeEnd)component).indoor != null)
				{
					componentElement.SetAttribute("indoorID", ((TRemoteControllerFreeEnd)component).indoor.id.ToString(CultureInfo.InvariantCulture));
				}
			}
		}

		private static void readComponents(XmlElement element, ArrayList components)
		{
			foreach (XmlElement componentElement in element.ChildNodes)
			{
				Type type = typeof(TPipingObject).Assembly.GetType("Melvirix." + componentElement.Name);
				if (type == null || !type.IsSubclassOf(typeof(TPipingObject)))
				{
					throw new XmlException("Unknown part " + componentElement.Name);
				}
				TPipingObject component = (TPipingObject)Activator.CreateInstance(type);
				readFields(componentElement, component);
				if (component is TIndoor)
				{
					foreach (XmlElement partElement in componentElement.SelectNodes("OptionalPart"))
					{
						TMHIData.OptionalPart part = new TMHIData.OptionalPart();
						readFields(partElement, part);
						((TIndoor)component).OptionParts.Add(part);
					}
				}
				components.Add(component);
			}
			foreach (XmlElement componentElement in element.ChildNodes)
			{
				if (componentElement.HasAttribute("indoorID"))
				{
					int indoorID = Convert.ToInt32(componentElement.GetAttribute("indoorID"), CultureInfo.InvariantCulture);
					int id = Convert.ToInt32(componentElement.GetAttribute("id"), CultureInfo.InvariantCulture);
					TRemoteControllerFreeEnd freeEnd = null;
					TIndoor indoor = null;
					for (int i = 0; i < components.Count; i++)
					{
						if (components[i] is TRemoteControllerFreeEnd && ((TPipingObject)components[i]).id == id)
						{
							freeEnd = (TRemoteControllerFreeEnd)components[i];
						}
						if (components[i] is TIndoor && ((TPipingObject)components[i]).id == indoorID)
						{
							indoor = (TIndoor)components[i];
						}
					}
					freeEnd.indoor = indoor;
				}
			}
		}
		#endregion
	}
}
