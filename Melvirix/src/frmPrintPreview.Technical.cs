/*
 * Finds technical documentation sheets, which are image files in the tech folder under the
 * application start path, and draws each one scaled onto its own page of a DevExpress print graph;
 * it also lays out a project materials page of controllers. printTechnical is the print route: it
 * gathers models from piping systems and controllers and prints only the sections whose flags are
 * set. printTechnicalPDFButton is the PDF route: it walks a fixed list of sheet types over
 * technicalModels and closes the form with a message when no new sheet was drawn. Both resolve
 * each model and sheet type to a file by trying config-specific and plain jpg and tif names, then
 * KXZ conversion names that point family members at a shared sheet. The ref firstPage flag puts a
 * page break between sheets, never before the first one.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;

namespace Melvirix
{
	public partial class frmPrintPreview:System.Windows.Forms.Form
	{
        /// <summary>
        /// Resolves one model and sheet type to a file and draws it on a new page. It returns true
        /// when a file exists, whether it is drawn now or was already drawn. printedDocs holds full
        /// paths, so a sheet shared by several models is drawn once per list. firstPage is cleared
        /// only after a sheet is actually drawn.
        /// </summary>
        private bool _genericTechItemPrint(DevExpress.XtraPrinting.CreateAreaEventArgs e, string model, string fileType, System.Collections.ArrayList printedDocs, ref bool firstPage, float paperWidth, float paperHeight, float pageAspect)
		{
			// The test is on the upper-cased name, but only the exact spellings "HEAD " and "head
			// " are rewritten. For example, "XHEAD 12" becomes "XHEAD12".
			if (model.ToUpper().Contains("HEAD "))
			{
				model = model.Replace("HEAD ","HEAD");
				model = model.Replace("head ","head");
			}
			bool ret = false;
			String configString="";

			// Fan sheets for any model containing FDFW, in any case, are refused before any
			// lookup, so the caller sees false just as it would for a missing sheet.
			if (fileType.ToUpper() == "FAN" && model.ToUpper().Contains("FDFW"))
				return false;
			// Config suffixes are checked case-sensitively in the order PSA, PSB, PNA, PNB. Only
			// the first match is taken, and every occurrence of it is removed. For example,
			// "FDT45KXZE1PSA" gives configString "PSA" and model "FDT45KXZE1".
			if (model.Contains("PSA"))
			{
				configString="PSA";
				model=model.Replace("PSA","");
			}
			else if (model.Contains("PSB"))
			{
				configString="PSB";
				model=model.Replace("PSB","");	
			}
			else if (model.Contains("PNA"))
			{
				configString="PNA";
				model=model.Replace("PNA","");
			}
			else if (model.Contains("PNB"))
			{
				configString="PNB";
				model=model.Replace("PNB","");
			}
			string filepath = "";
			// When KX4TifExists returns true, the path it puts out is used as is and the whole
			// candidate chain below is skipped.
			if (!KX4TifExists(model, fileType, out filepath))
			{
				// Candidates are tried in this order, and the first one that exists wins. For
				// FDT45KXZE1 with PSA and "dim": tech\FDT45KXZE1_PSA_dim.jpg, then
				// tech\FDT45KXZE1_dim.jpg, then the same two names as .tif, then the conversion
				// names.
				if (configString == "")
					filepath = Application.StartupPath + "\\tech\\" + model + "_" + fileType + ".jpg";
				else
				{
					filepath = Application.StartupPath + "\\tech\\" + model + "_" + configString + "_" + fileType + ".jpg";
					if (!System.IO.File.Exists(filepath))
						filepath = Application.StartupPath + "\\tech\\" + model + "_" + fileType + ".jpg";
				}
				// The tif names are tried only when neither jpg name exists, so a jpg wins over a
				// tif of the same base name.
				if (!System.IO.File.Exists(filepath))
				{
					if (configString == "")
						filepath = Application.StartupPath + "\\tech\\" + model + "_" + fileType + ".tif";
					else
					{
						filepath = Application.StartupPath + "\\tech\\" + model + "_" + configString + "_" + fileType + ".tif";
						if (!System.IO.File.Exists(filepath))
							filepath = Application.StartupPath + "\\tech\\" + model + "_" + fileType + ".tif";
					}
				}
				// Each converter runs only while nothing has been found. For models a converter
				// does not list, it returns model_fileType.tif, the same name already tried. For
				// FDT45KXZE1 "dim", the KXZB and KXZR converters return that same name, and the
				// IUFDK converter then gives tech\FDT28KXZE1_dim.tif.
				bool found = System.IO.File.Exists(filepath);
				if (!found)
				{
					filepath = System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("tech", GetKXZBTechnicalDocumentName(model, fileType)));
					found = System.IO.File.Exists(filepath);
				}
				if (!found)
				{
					filepath = System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("tech", GetKXZRTechnicalDocumentName(model, fileType)));
					found = System.IO.File.Exists(filepath);
				}
				if (!found)
				{
					filepath = System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("tech", GetIUFDKKXZTechnicalDocumentationName(model, fileType)));
					found = System.IO.File.Exists(filepath);
				}
				if (!found)
				{
					filepath = System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("tech", GetFDEKXZTechnicalDocumentationName(model, fileType)));
					found = System.IO.File.Exists(filepath);
				}
				if (!found)
				{
					filepath = System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("tech", GetFDCKXZTechnicalDocumentationName(model, fileType)));
					found = System.IO.File.Exists(filepath);
				}
				if (!found)
				{
					filepath = System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("tech", GetIUFDTCKXZTechnicalDocumentationName(model, fileType)));
					found = System.IO.File.Exists(filepath);
				}
			}
			// This one check covers both the KX4TifExists path and the last candidate. If nothing
			// exists, filepath holds the last name tried, nothing is drawn and false is returned.
			if (System.IO.File.Exists(filepath))
			{
				ret = true;
				if (!printedDocs.Contains(filepath))
				{
					printedDocs.Add(filepath);
					// Every sheet after the first in a run gets a page break, so each sheet fills
					// its own page. firstPage is passed by ref so that this state carries across
					// all calls of one run.
					if (!firstPage)
						pageBreak(e);

					// Paths are built with backslashes, so these are swapped for the platform
					// separator before loading.
					Image img = Image.FromFile(filepath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
					float imgAspect = (System.Convert.ToSingle(img.Width)/System.Convert.ToSingle(img.Height));
					float imgWidth,imgHeight;
					// The page aspect comes from the caller as width / (height - 50). On an 800 x
					// 1100 page that is about 0.762. A 2000 x 1000 image (aspect 2.0) is wider, so
					// it is drawn 800 wide and 400 high. A 1000 x 2000 image (aspect 0.5) is drawn
					// 1050 high and 525 wide.
					if (imgAspect > pageAspect)
					{
						imgWidth = paperWidth;
						imgHeight = imgWidth/imgAspect;
					}
					else
					{
						imgHeight = paperHeight-50;
						imgWidth = imgHeight*imgAspect;
					}
					// The image is centred horizontally and aligned to the top. For the 525-wide
					// case, imgX = (800 - 525) / 2 = 137.5.
					float imgX = (paperWidth-imgWidth)/2;
					e.Graph.DrawImage(img,new System.Drawing.RectangleF(imgX,0,imgWidth,imgHeight));
					firstPage = false;
				}
			}
			return ret;
		}

		/// <summary>
		/// Normalises a model name for the PDF route, then delegates the lookup and drawing to
		/// _genericTechItemPDF. It returns the result of the last attempt made.
		/// </summary>
		private bool genericTechItemPDF(DevExpress.XtraPrinting.CreateAreaEventArgs e, string model, string fileType, ref int fileCount, ref bool firstPage, float paperWidth, float paperHeight, float pageAspect)
		{
			bool ret = false;
            // In 50 Hz projects, RC-EX1 and RC-EX3 are printed with the A variant's sheets.
            if (model == "RC-EX1" && _project.ProjectMode == (int)eProjectMode.Hz50)
			{
				model = "RC-EX1A";
			}
			// Because of this else, every model except RC-EX3 in 50 Hz mode goes through
			// alternativeRemoteControllerModel, including a model just rewritten to RC-EX1A.
			if(model== "RC-EX3" && _project.ProjectMode == (int)eProjectMode.Hz50)
			{
				model = "RC-EX3A";
			}
			else
			{
                model = alternativeRemoteControllerModel(model, (eProjectMode)_project.ProjectMode);
			}

			// hack for mh-rc-eno-1i since they named it mh-rc-eno-1i,1iC in the system
			if (model == "MH-RC-ENO-1i,1iC")
			{
				model = "MH-RC-ENO-1i";
			}

			// hack for SC-BGWNA-A/A1 since they named it SC-BGWNA-A with an internal file name of SC-BGWNA-A1
			if (model == "SC-BGWNA-A/A1")
			{
				model = "SC-BGWNA-A1";
			}

			// Replace removes every "/1" in the name, not just the suffix. "ABC/1" becomes "ABC".
			if (model.EndsWith("/1"))
			{
				model = model.Replace("/1","");
			}

            // KXE6D uses documentation for KXE6B,KXE6A, and KXE6 in that order
            // check this list of files to identify where associated documentation came from
            // must stop at first file that exists.

            if (model.Contains("KXE6D"))
            {
                // Example: "FDT71KXE6D" tries FDT71KXE6D, then FDT71KXE6B, then FDT71KXE6A, then
                // FDT71KXE6. Each replacement starts from the D name. A failed attempt draws
                // nothing and adds no page.
                ret = _genericTechItemPDF(e, model, fileType, ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect);

                // The fallback only moves on when ret is false, that is when the sheet does not
                // exist.
                if (!ret)
                {
                    string newModel = model.Replace("KXE6D", "KXE6B");
                    ret = _genericTechItemPDF(e, newModel, fileType, ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect);
                    if (!ret)
                    {
                        newModel = model.Replace("KXE6D", "KXE6A");
                        ret = _genericTechItemPDF(e, newModel, fileType, ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect);
                        if (!ret)
                        {
                            newModel = model.Replace("KXE6D", "KXE6");
                            ret = _genericTechItemPDF(e, newModel, fileType, ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect);
                        }
                    }
                }
            }
            else
            {
                ret = _genericTechItemPDF(e, model, fileType, ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect);
            }
			return ret;
		}
		/// <summary>
		/// Same lookup and scaling as _genericTechItemPrint, with these differences. Drawn sheets
		/// are recorded by bare file name in the _documentPrintList field, which
		/// printTechnicalPDFButton does not reset. fileCount is incremented for each new sheet. The
		/// last two converters are GetFDCKXZTechnicalDocumentName, which is keyed by sheet type,
		/// and GetFDTCZTechnicalDocumentName.
		/// </summary>
		private bool _genericTechItemPDF(DevExpress.XtraPrinting.CreateAreaEventArgs e, string model, string fileType, ref int fileCount, ref bool firstPage, float paperWidth, float paperHeight, float pageAspect)
		{
			if (model.ToUpper().Contains("HEAD "))
			{
				model = model.Replace("HEAD ", "HEAD");
				model = model.Replace("head ", "head");
			}
			bool ret = false;
			String configString = "";

            // As on the print route, fan sheets for FDFW models report false before any lookup.
            if (fileType.ToUpper() == "FAN" && model.ToUpper().Contains("FDFW"))
                return false;
			// Same config suffix handling: PSA, PSB, PNA, PNB in that order, case-sensitive, with
			// the first match stripped from the model.
			if (model.Contains("PSA"))
			{
				configString="PSA";
				model=model.Replace("PSA","");
			}
			else if (model.Contains("PSB"))
			{
				configString="PSB";
				model=model.Replace("PSB","");	
			}
			else if (model.Contains("PNA"))
			{
				configString="PNA";
				model=model.Replace("PNA","");
			}
			else if (model.Contains("PNB"))
			{
				configString="PNB";
				model=model.Replace("PNB","");
			}

			string filepath = "";
			// Same candidate order as the print route: config jpg, plain jpg, config tif, plain
			// tif, then the converters.
			if (!KX4TifExists(model, fileType, out filepath))
			{
				if (configString == "")
					filepath = Application.StartupPath + "\\tech\\" + model + "_" + fileType + ".jpg";
				else
				{
					filepath = Application.StartupPath + "\\tech\\" + model + "_" + configString + "_" + fileType + ".jpg";
					if (!System.IO.File.Exists(filepath))
						filepath = Application.StartupPath + "\\tech\\" + model + "_" + fileType + ".jpg";
				}
				if (!System.IO.File.Exists(filepath))
				{
					if (configString == "")
						filepath = Application.StartupPath + "\\tech\\" + model + "_" + fileType + ".tif";
					else
					{
						filepath = Application.StartupPath + "\\tech\\" + model + "_" + configString + "_" + fileType + ".tif";
						if (!System.IO.File.Exists(filepath))
							filepath = Application.StartupPath + "\\tech\\" + model + "_" + fileType + ".tif";
					}
				}
				bool found = System.IO.File.Exists(filepath);
				if (!found)
				{
					filepath = System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("tech", GetKXZBTechnicalDocumentName(model, fileType)));
					found = System.IO.File.Exists(filepath);
				}
				if (!found)
				{
					filepath = System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("tech", GetKXZRTechnicalDocumentName(model, fileType)));
					found = System.IO.File.Exists(filepath);
				}
				if (!found)
				{
					filepath = System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("tech", GetIUFDKKXZTechnicalDocumentationName(model, fileType)));
					found = System.IO.File.Exists(filepath);
				}
				if (!found)
				{
					filepath = System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("tech", GetFDEKXZTechnicalDocumentationName(model, fileType)));
					found = System.IO.File.Exists(filepath);
				}
				if (!found)
				{
					// This converter depends on the sheet type. For example, FDC140KXZES1 maps
					// "dim" to FDC121KXZES1_dim.tif but keeps its own name for "sound".
					filepath = System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("tech", GetFDCKXZTechnicalDocumentName(model, fileType)));
					found = System.IO.File.Exists(filepath);
				}
				if (!found)
				{
					filepath = System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("tech", GetFDTCZTechnicalDocumentName(model, fileType)));
					found = System.IO.File.Exists(filepath);
				}
			}
			if (System.IO.File.Exists(filepath))
			{
				// ret tells that the sheet exists, drawn now or already listed.
				ret = true;
				// The key is the file name without its directory, so two candidates in different
				// folders with the same name count as one sheet.
				if (!_documentPrintList.Contains(System.IO.Path.GetFileName(filepath)))
				{
					_documentPrintList.Add(System.IO.Path.GetFileName(filepath));
					// fileCount changes only for a newly drawn sheet. A fileCount of 0 at the end
					// is what triggers the "nothing to print" dialog.
					fileCount++;
					if (!firstPage)
						pageBreak(e);
					
					// The backslash-built path is converted to the platform separator before
					// loading.
					Image img = Image.FromFile(filepath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
					float imgAspect = (System.Convert.ToSingle(img.Width) / System.Convert.ToSingle(img.Height));
					float imgWidth, imgHeight;
					// Same fit rule as on the print route: wider images use the full width, taller
					// ones use the page height minus 50.
					if (imgAspect > pageAspect)
					{
						imgWidth = paperWidth;
						imgHeight = imgWidth / imgAspect;
					}
					else
					{
						imgHeight = paperHeight - 50;
						imgWidth = imgHeight * imgAspect;
					}
					float imgX = (paperWidth - imgWidth) / 2;
					e.Graph.DrawImage(img, new System.Drawing.RectangleF(imgX, 0, imgWidth, imgHeight));
				}
				// firstPage is cleared even when the sheet was already listed. So if the first
				// sheet of a run was drawn in an earlier run, the next new sheet in this run still
				// gets a page break before it.
				firstPage = false;
			}
			return ret;
		}

		#region KXZ conversions

		/// <summary>
		/// Only "dim" is mapped here. FDTC36KXZE1 with "dim" gives FDTC15KXZE1_dim.tif, while with
		/// "spec" it gives FDTC36KXZE1_spec.tif.
		/// </summary>
		private string GetFDTCZTechnicalDocumentName(string model, string fileType)
		{
			switch (fileType)
			{
				case "dim":
					switch (model)
					{
						case "FDTC15KXZE1":
						case "FDTC22KXZE1":
						case "FDTC28KXZE1":
						case "FDTC36KXZE1":
						case "FDTC45KXZE1":
						case "FDTC56KXZE1":
							return String.Format("{0}_{1}.tif", "FDTC15KXZE1", fileType);
					}
					break;
			}
			return String.Format("{0}_{1}.tif", model, fileType);
		}

		private string GetFDCKXZTechnicalDocumentName(string model, string fileType)
		{
			switch (fileType)
			{
				// For "dim" and "spec", the EN and ES families map to their own 121 sheet. For
				// example, FDC155KXZES1 "spec" gives FDC121KXZES1_spec.tif.
				case "dim":
				case "spec":
					switch (model)
					{
						case "FDC112KXZEN1":
						case "FDC121KXZEN1":
						case "FDC140KXZEN1":
						case "FDC155KXZEN1":
							return String.Format("{0}_{1}.tif", "FDC121KXZEN1", fileType);
						case "FDC112KXZES1":
						case "FDC121KXZES1":
						case "FDC140KXZES1":
						case "FDC155KXZES1":
							return String.Format("{0}_{1}.tif", "FDC121KXZES1", fileType);
					}
					break;
				// For "limit_1" and "limit_2", all eight models, ES included, share the
				// FDC121KXZEN1 sheet. Plain "limit" and "limit_3" to "limit_5" fall through to the
				// model's own name.
				case "limit_1":
					switch (model)
					{
						case "FDC112KXZEN1":
						case "FDC121KXZEN1":
						case "FDC140KXZEN1":
						case "FDC155KXZEN1":
						case "FDC112KXZES1":
						case "FDC121KXZES1":
						case "FDC140KXZES1":
						case "FDC155KXZES1":
							return String.Format("{0}_{1}.tif", "FDC121KXZEN1", fileType);
					}
					break;
				case "limit_2":
					switch (model)
					{
						case "FDC112KXZEN1":
						case "FDC121KXZEN1":
						case "FDC140KXZEN1":
						case "FDC155KXZEN1":
						case "FDC112KXZES1":
						case "FDC121KXZES1":
						case "FDC140KXZES1":
						case "FDC155KXZES1":
							return String.Format("{0}_{1}.tif", "FDC121KXZEN1", fileType);
					}
					break;
				// Only the 112 and 121 models share a sound sheet. FDC140 and FDC155 keep their
				// own sound file names.
				case "sound":
					switch (model)
					{
						case "FDC112KXZEN1":
						case "FDC121KXZEN1":
						case "FDC112KXZES1":
						case "FDC121KXZES1":
							return String.Format("{0}_{1}.tif", "FDC121KXZES1", fileType);
					}
					break;
			}
			return String.Format("{0}_{1}.tif", model, fileType);
		}

		/// <summary>
		/// For every sheet type except "sound", FDCB280KXZE1 and FDCB335KXZE1 use the FDCB224KXZE1
		/// sheet. For example, FDCB335KXZE1 "dim" gives FDCB224KXZE1_dim.tif, while its "sound"
		/// gives FDCB335KXZE1_sound.tif.
		/// </summary>
		private string GetKXZBTechnicalDocumentName(string model, string fileType)
		{
			if (fileType != "sound")
			{
				switch (model)
				{
					case "FDCB280KXZE1":
					case "FDCB335KXZE1":
						return String.Format("{0}_{1}.tif", "FDCB224KXZE1", fileType);
				}
			}
			return String.Format("{0}_{1}.tif", model, fileType);
		}

		/// <summary>
		/// Every file type is mapped. Of the KXZ conversions, only the print path calls this
		/// method.
		/// </summary>
		private string GetIUFDTCKXZTechnicalDocumentationName(string model, string fileType)
		{
			switch (model)
			{
				case "FDTC15KXZE1":
				case "FDTC22KXZE1":
				case "FDTC28KXZE1":
				case "FDTC36KXZE1":
				case "FDTC45KXZE1":
				case "FDTC56KXZE1":
					return String.Format("{0}_{1}.tif", "FDTC15KXZE1", fileType);
				default:
					return String.Format("{0}_{1}.tif", model, fileType);
			}
		}

		/// <summary>
		/// Both EN and ES variants of 140 and 155 map to the FDC121KXZEN1 sheet for every sheet
		/// type. The 112 and 121 models keep their own names.
		/// </summary>
		private string GetFDCKXZTechnicalDocumentationName(string model, string fileType)
		{
			switch (model)
			{
				case "FDC140KXZEN1":
				case "FDC155KXZEN1":
					return String.Format("{0}_{1}.tif", "FDC121KXZEN1", fileType);
				case "FDC140KXZES1":
				case "FDC155KXZES1":
					return String.Format("{0}_{1}.tif", "FDC121KXZEN1", fileType);
				default:
					return String.Format("{0}_{1}.tif", model, fileType);
			}
		}

		/// <summary>
		/// Three groups share sheets: 36, 45 and 56 use FDE36KXZE1, and 112 and 140 use
		/// FDE112KXZE1. FDE71KXZE1 maps to its own name, which is also what the default would give.
		/// </summary>
		private string GetFDEKXZTechnicalDocumentationName(string model, string fileType)
		{
			switch (model)
			{
				case "FDE36KXZE1":
				case "FDE45KXZE1":
				case "FDE56KXZE1":
					return String.Format("{0}_{1}.tif", "FDE36KXZE1", fileType);
				case "FDE71KXZE1":
					return String.Format("{0}_{1}.tif", "FDE71KXZE1", fileType);
				case "FDE112KXZE1":
				case "FDE140KXZE1":
					return String.Format("{0}_{1}.tif", "FDE112KXZE1", fileType);
				default:
					return String.Format("{0}_{1}.tif", model, fileType);
			}
		}

		/// <summary>
		/// FDT 28 to 71 use FDT28KXZE1, FDT 90 to 160 use FDT90KXZE1, FDK 15 to 56 use FDK22KXZE1,
		/// and FDK 71 and 90 use FDK71KXZE1. This applies for every sheet type.
		/// </summary>
		private string GetIUFDKKXZTechnicalDocumentationName(string model, string fileType)
		{
			switch (model)
			{
				case "FDT28KXZE1":
				case "FDT36KXZE1":
				case "FDT45KXZE1":
				case "FDT56KXZE1":
				case "FDT71KXZE1":
					return String.Format("{0}_{1}.tif", "FDT28KXZE1", fileType);
				case "FDT90KXZE1":
				case "FDT112KXZE1":
				case "FDT140KXZE1":
				case "FDT160KXZE1":
					return String.Format("{0}_{1}.tif", "FDT90KXZE1", fileType);
				case "FDK15KXZE1":
				case "FDK22KXZE1":
				case "FDK28KXZE1":
				case "FDK36KXZE1":
				case "FDK45KXZE1":
				case "FDK56KXZE1":
					return String.Format("{0}_{1}.tif", "FDK22KXZE1", fileType);
				case "FDK71KXZE1":
				case "FDK90KXZE1":
					return String.Format("{0}_{1}.tif", "FDK71KXZE1", fileType);
				default:
					return String.Format("{0}_{1}.tif", model, fileType);
			}
		}

		/// <summary>
		/// KXZRE1 outdoor models share sheets. For "dim", the 224 to 335 models use FDC224KXZRE1
		/// and the 400 to 670 models use FDC400KXZRE1. For "spec" and limit sheets, any model of
		/// that pattern uses FDC224KXZRE1.
		/// </summary>
		private string GetKXZRTechnicalDocumentName(string model, string fileType)
		{
			switch (fileType)
			{
				case "dim":
					switch (model)
					{
						case "FDC224KXZRE1":
						case "FDC280KXZRE1":
						case "FDC335KXZRE1":
							return String.Format("{0}_{1}.tif", "FDC224KXZRE1", fileType);
						case "FDC400KXZRE1":
						case "FDC450KXZRE1":
						case "FDC475KXZRE1":
						case "FDC500KXZRE1":
						case "FDC560KXZRE1":
						case "FDC615KXZRE1":
						case "FDC670KXZRE1":
							return String.Format("{0}_{1}.tif", "FDC400KXZRE1", fileType);
					}
					break;
				case "spec":
					// This match ignores case and accepts 2 to 4 digits. For example,
					// "fdc450kxzre1" with "spec" gives FDC224KXZRE1_spec.tif.
					if (System.Text.RegularExpressions.Regex.Match(model, @"^FDC\d{2,4}KXZRE1$", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success)
						return String.Format("{0}_{1}.tif", "FDC224KXZRE1", fileType);
					break;
			}
			// This match is case-sensitive on the model. The sheet-type pattern has no end anchor,
			// so "limit" and "limit_1" to "limit_5" all match. FDC450KXZRE1 "limit_3" gives
			// FDC224KXZRE1_limit_3.tif. A "dim" for an unlisted model such as FDC140KXZRE1 fails
			// both checks and keeps its own name.
			if (System.Text.RegularExpressions.Regex.Match(model, @"^FDC\d{2,4}KXZRE1$").Success && System.Text.RegularExpressions.Regex.Match(fileType, @"^limit(_\d)?").Success)
				return String.Format("{0}_{1}.tif", "FDC224KXZRE1", fileType);
			return String.Format("{0}_{1}.tif", model, fileType);
		}

		#endregion
        // Uses _genericTechItemPDF
		private void printTechnicalPDFButton(DevExpress.XtraPrinting.CreateAreaEventArgs e)
		{
			// Builds the technical PDF from technicalModels, with no per-section flags. Each sheet
			// type is tried for every model before the next type starts, so pages are grouped by
			// type: all dim sheets first, then spec, and so on. fileCount counts only sheets newly
			// drawn in this call.
			System.Drawing.SizeF sz = e.Graph.ClientPageSize;
			float paperWidth = sz.Width;
			float paperHeight = e.Graph.ClientPageSize.Height;
			bool firstPage = true;
			int fileCount = 0;
			e.Graph.Font = TImages.printBold;
			float titleHeight = e.Graph.Font.GetHeight();

			// 50 units are held back at the bottom. The scaling in _genericTechItemPDF relies on
			// the same reserve.
			float pageAspect = paperWidth / (paperHeight - 50);
			Melvirix.Classes.OutdoorUnitInfo oui = null;
            // Outdoor unit info is fetched only for a KXZ outdoor unit. Otherwise oui stays null
            // and the general branches below are used.
            bool isCityMultiKXZ = _project.projectSpace.peltetixData.KXZType(SelectedOutdoorUnitName) == eCOType.KXZ_Outdoor;
            if (isCityMultiKXZ)
                oui = _project.GetOutdoorUnitInfo(SelectedOutdoorUnitName);
			//display technical for each unique model.

            ArrayList modelsToPrint = new ArrayList();
            // When all three conditions hold, FDCB224KXZE1 alone is used for every non-sound
            // sheet. Otherwise technicalModels is copied without duplicates, compared by ToString,
            // in first-seen order.
            if (technicalModels.Count > 0 && isCityMultiKXZ != false && oui != null)
                modelsToPrint.Add("FDCB224KXZE1");
            else
            {
                for (int i = 0; i < technicalModels.Count; i++)
                {
                    string model = technicalModels[i].ToString();
                    if (!modelsToPrint.Contains(model))
                        modelsToPrint.Add(model);
                }
            }


            for (int i = 0; i < modelsToPrint.Count; i++)
            {
                string model = (string)modelsToPrint[i];
                if (genericTechItemPDF(e, model, "dim", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                {
                }
            }

            for (int i = 0; i < modelsToPrint.Count; i++)
            {
                string model = (string)modelsToPrint[i];
                if (genericTechItemPDF(e, model, "spec", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                {
                }
            }

            for (int i = 0; i < modelsToPrint.Count; i++)
            {
                string model = (string)modelsToPrint[i];
                if (genericTechItemPDF(e, model, "spec_2", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                {
                }
            }

            // "limit" is tried only when "limit_1" returns false, meaning no limit_1 file exists.
            // A limit_1 sheet drawn earlier still counts as true and suppresses the fallback.
            for (int i = 0; i < modelsToPrint.Count; i++)
            {
                string model = (string)modelsToPrint[i];
                if (!genericTechItemPDF(e, model, "limit_1", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                    genericTechItemPDF(e, model, "limit", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect);
            }

            for (int i = 0; i < modelsToPrint.Count; i++)
            {
                string model = (string)modelsToPrint[i];
                if (genericTechItemPDF(e, model, "limit_2", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                {
                }
            }

            for (int i = 0; i < modelsToPrint.Count; i++)
            {
                string model = (string)modelsToPrint[i];
                if (genericTechItemPDF(e, model, "limit_3", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                {
                }
            }

            for (int i = 0; i < modelsToPrint.Count; i++)
            {
                string model = (string)modelsToPrint[i];
                if (genericTechItemPDF(e, model, "limit_4", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                {
                }
            }

            for (int i = 0; i < modelsToPrint.Count; i++)
            {
                string model = (string)modelsToPrint[i];
                if (genericTechItemPDF(e, model, "limit_5", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                {
                }
            }

			// A KXZ unit without outdoor unit info printed the project models above, so their
			// sound sheets follow below as for any other unit.
			if (isCityMultiKXZ && oui != null)
			{
				// Each distinct combination unit gets its own sound sheet, or the selected outdoor
				// unit does when there are none. This runs even when modelsToPrint is empty
				// because technicalModels was empty.
				string[] components = oui.GetCombinationUnitsDistinct();
				if (components.Length > 0)
				{
					for (int i = 0; i < components.Length; i++)
					{
						string component = components[i];
                        if (genericTechItemPDF(e, component, "sound", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
						{
						}
					}
				}
				else
				{
                    if (genericTechItemPDF(e, SelectedOutdoorUnitName, "sound", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
					{
					}
				}
			}
			else
            {
                for (int i = 0; i < modelsToPrint.Count; i++)
                {
                    string model = (string)modelsToPrint[i];
                    if (genericTechItemPDF(e, model, "sound", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                    {
                    }
                }
			}


            for (int i = 0; i < modelsToPrint.Count; i++)
            {
                string model = (string)modelsToPrint[i];
                if (genericTechItemPDF(e, model, "fan", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                {
                }
            }

            for (int i = 0; i < modelsToPrint.Count; i++)
            {
                string model = (string)modelsToPrint[i];
                if (genericTechItemPDF(e, model, "wiring", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                {
                }
            }

            for (int i = 0; i < modelsToPrint.Count; i++)
            {
                string model = (string)modelsToPrint[i];
                if (genericTechItemPDF(e, model, "control", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                {
                }
            }

            for (int i = 0; i < modelsToPrint.Count; i++)
            {
                string model = (string)modelsToPrint[i];
                if (genericTechItemPDF(e, model, "control_2", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                {
                }
            }

            for (int i = 0; i < modelsToPrint.Count; i++)
            {
                string model = (string)modelsToPrint[i];
                if (genericTechItemPDF(e, model, "air", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                {
                }
            }

            for (int i = 0; i < modelsToPrint.Count; i++)
            {
                string model = (string)modelsToPrint[i];
                if (genericTechItemPDF(e, model, "ifo", ref fileCount, ref firstPage, paperWidth, paperHeight, pageAspect))
                {
                }
            }

			// No newly drawn sheet in any section, including sheets already in _documentPrintList,
			// leads to the message and the form closing.
			if (fileCount == 0)
			{
				_project.projectSpace.translator.translateDialog(TranslatorKeys.NoPdfAvailable,TranslatorKeys.PopupHeaderNoPdfAvailable,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				this.Close();
			}
		}

		private void printTechnical(DevExpress.XtraPrinting.CreateAreaEventArgs e)
		{
			// Prints the technical sheets for the project. Each section runs only when its flag is
			// set, in the same type order as the PDF route. printedDocs is local, so duplicates
			// are suppressed only within this call.
			System.Drawing.SizeF sz = e.Graph.ClientPageSize;
			float paperWidth = sz.Width;
			float paperHeight = e.Graph.ClientPageSize.Height;
			bool firstPage = true;
			System.Collections.ArrayList printedDocs = new System.Collections.ArrayList();
			System.Collections.ArrayList uniqueModels = new System.Collections.ArrayList();

			// getUniqueModels adds the piping models to the list passed in. Central and BMS
			// controller models are then appended only if absent, so piping models come first.
			for (int i = 0; i < pipingPrintArrays.Count; i++)
			{
				TPrintPiping printPipe = (TPrintPiping)pipingPrintArrays[i];
				printPipe.system.getUniqueModels(uniqueModels);//returns uniqueModels
			}
			for (int i = 0; i < _project.centralControllers.Count; i++)
			{
				TCentralController tmpCC = (TCentralController)_project.centralControllers[i];
				String model = tmpCC.model;
				if (!uniqueModels.Contains(model))
					uniqueModels.Add(model);
			}
			for (int i = 0; i < _project.BMSControllers.Count; i++)
			{
				TBMSController bms = (TBMSController)_project.BMSControllers[i];
				if (!uniqueModels.Contains(bms.model))
					uniqueModels.Add(bms.model);
			}
			e.Graph.Font = TImages.printBold;
			float titleHeight = e.Graph.Font.GetHeight();

			// Same 50-unit bottom reserve as in the PDF route.
			float pageAspect = paperWidth / (paperHeight - 50);
			//display technical for each unique model.
			
			if (technicalDimensions)
			{
				// The spec flag also covers spec_2, the limits flag covers limit_1 to limit_5, and
				// the remote controller flag covers control and control_2.
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					if (genericTechItemPrint(e,model,"dim",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
					{
					}
				}
			}

			if (technicalSpecTable)
			{
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					if (genericTechItemPrint(e,model,"spec",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
					{
					}
				}
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					if (genericTechItemPrint(e,model,"spec_2",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
					{
					}
				}
			}
			if (technicalLimits)
			{
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					// "limit" is the fallback only when no limit_1 file is found for this model.
					if (!genericTechItemPrint(e,model,"limit_1",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
						genericTechItemPrint(e,model,"limit",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect);
				}
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					if (genericTechItemPrint(e,model,"limit_2",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
					{
					}
				}
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					if (genericTechItemPrint(e,model,"limit_3",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
					{
					}
				}
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					if (genericTechItemPrint(e,model,"limit_4",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
					{
					}
				}
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					if (genericTechItemPrint(e,model,"limit_5",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
					{
					}
				}

			}
			if (technicalNoiseCurves)
			{
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					if (genericTechItemPrint(e,model,"sound",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
					{
					}
				}
			}
			
			if (technicalFanCharacteristics)
			{
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					if (genericTechItemPrint(e,model,"fan",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
					{
					}
				}
			}
			if (technicalWiringDiagram)
			{
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					if (genericTechItemPrint(e,model,"wiring",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
					{
					}
				}
			}
			if (technicalRemoteControllers)
			{
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					if (genericTechItemPrint(e,model,"control",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
					{
					}
				}
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					if (genericTechItemPrint(e,model,"control_2",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
					{
					}
				}
			}
			if (technicalAirFlow)
			{
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					if (genericTechItemPrint(e,model,"air",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
					{
					}
				}
			}
			if (technicalIfo)
			{
				for (int i = 0; i < uniqueModels.Count; i++)
				{
					String model = (String)uniqueModels[i];
					if (genericTechItemPrint(e,model,"ifo",printedDocs,ref firstPage,paperWidth,paperHeight,pageAspect))
					{
					}
				}
			}
		}

		private void printProjectMaterials(DevExpress.XtraPrinting.CreateAreaEventArgs e)
		{
			// Lays out one page: an underlined heading, the project name and number, then a BMS
			// controller section and a central controller section. A "none" line appears when both
			// sections are empty.
			System.Drawing.SizeF sz = e.Graph.ClientPageSize;
			float paperHeight;
			float paperWidth = sz.Width;
			paperHeight = e.Graph.ClientPageSize.Height;
			float pageAspect = paperWidth / paperHeight;
			float ypos;
			float itemH;
			bool printedControllers = false;
			e.Graph.Font = TImages.printUL;
			// Line height is taken from the underlined font. The values for the name and number
			// rows are printed at x 135, beside their labels.
			itemH = e.Graph.Font.GetHeight();
			ypos = 0;
			printText(0,ypos,_project.projectSpace.translator.getString(341),e,Color.Black);
			e.Graph.Font = TImages.printReg;
			printText(0,itemH,_project.projectSpace.translator.getString(179)+" :",e,Color.Black);
			printText(135,itemH,_project.projectName,e,Color.Black);
			printText(0,itemH*2,_project.projectSpace.translator.getString(342)+" : ",e,Color.Black);
			printText(135,itemH*2,_project.projectNumber,e,Color.Black);
			// The first section starts four lines down: heading, name, number and one blank line.
			ypos+=itemH*4;
			CurrentItems = getBMSControllers();
			if (CurrentItems.Count > 0)
			{
				printedControllers = true;
				
				e.Graph.Font = TImages.printUL;
				itemH = e.Graph.Font.GetHeight();
				e.Graph.Font = TImages.printReg;
				// The underlined font's height is measured but overwritten straight away, so only
				// the regular font's height is used for the section.
				itemH = e.Graph.Font.GetHeight();
				// printMaterialsSection returns the y position after its output. Two more lines
				// separate it from the next section.
				ypos = printMaterialsSection(_project.projectSpace.translator.getString(343),_project.projectSpace.translator.getString(59),sortList,ypos,itemH,e);
				ypos+=itemH*2;
			}
			// sortList is a shared field, so it is emptied after each section, whether or not that
			// section printed. The next section then starts from an empty list.
			sortList.Clear();
			sortList.TrimToSize();
			CurrentItems.Clear();
			CurrentItems.TrimToSize();
			CurrentItems = getCentralControllers();
			if (CurrentItems.Count > 0)
			{
				printedControllers = true;
				
				e.Graph.Font = TImages.printUL;
				itemH = e.Graph.Font.GetHeight();
				e.Graph.Font = TImages.printReg;
				itemH = e.Graph.Font.GetHeight();
				ypos = printMaterialsSection(_project.projectSpace.translator.getString(344),_project.projectSpace.translator.getString(59),sortList,ypos,itemH,e);
				ypos+=itemH*2;
			}
			sortList.Clear();
			sortList.TrimToSize();
			// printedControllers is set by either section. The "none" text appears only when both lists
			// are empty.
			if (!printedControllers)
				printText(0,ypos,_project.projectSpace.translator.getString(345),e,Color.Black);
		}
	}
}
