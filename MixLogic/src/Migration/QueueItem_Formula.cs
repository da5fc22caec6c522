/*
 * Reads formula records from tab-separated files that have a header line and exactly 17 columns
 * per row. It then attaches two kinds of sidecar data, keyed by COL_07_GUID without hyphens: an
 * optional colorant list and a required ratio record. Load fills the current instance, and the
 * last row wins; LoadList creates one instance per row. Colorants are appended through
 * QueueItem_Formula_Colorants.LoadList only when their file exists, so a formula without one keeps
 * an empty list, while Ratio.Load runs every time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MixLogic;

namespace MixLogic.Migration
{
	public class QueueItem_Formula
	{
		public string COL_00_ExternalColorID = string.Empty;
		public string COL_01_FormulaID = string.Empty;
		public string COL_02_ProductNr = string.Empty;
		public string COL_03_Version = string.Empty;
		public string COL_04_Layer = string.Empty;
		public string COL_05_TypeOfLayer = string.Empty;
		public string COL_06_HTMLColor = string.Empty;
		public string COL_07_GUID = string.Empty;
		public string COL_08_OwnerGUID = string.Empty;
		public string COL_09_SpecialUse = string.Empty;
		public string COL_10_Active = string.Empty;
		public string COL_11_Deleted = string.Empty;
		public string COL_12_Name = string.Empty;
		public string COL_13_DateCreated = string.Empty;
		public string COL_14_DateChanged = string.Empty;
		public string COL_15_DateDeleted = string.Empty;
		public string COL_16_RecordType = string.Empty;
		/// <summary>
		/// Starts empty and is only appended to, so calling Load twice on one instance adds the
		/// colorants a second time.
		/// </summary>
		public System.Collections.Generic.List<MixLogic.Migration.QueueItem_Formula_Colorants> Colorants = new List<MixLogic.Migration.QueueItem_Formula_Colorants>();
		public MixLogic.Migration.QueueItem_Formula_Ratio Ratio = new MixLogic.Migration.QueueItem_Formula_Ratio();

		public void Load(string filename)
		{
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(filename);
			string path2 = fileInfo.FullName.Replace(fileInfo.Extension, "");
			
			using (System.IO.StreamReader sr = new System.IO.StreamReader(filename))
			{
				string s = sr.ReadLine();
				while ((s = sr.ReadLine()) != null)
				{
					string[] array = s.Split('\t');
					if (array.Length == 17)
					{
						COL_00_ExternalColorID = array[0];
						COL_01_FormulaID = array[1];
						COL_02_ProductNr = array[2];
						COL_03_Version = array[3];
						COL_04_Layer = array[4];
						COL_05_TypeOfLayer = array[5];
						COL_06_HTMLColor = array[6];
						COL_07_GUID = array[7];
						COL_08_OwnerGUID = array[8];
						COL_09_SpecialUse = array[9];
						COL_10_Active = array[10];
						COL_11_Deleted = array[11];
						COL_12_Name = array[12];
						COL_13_DateCreated = array[13];
						COL_14_DateChanged = array[14];
						COL_15_DateDeleted = array[15];
						COL_16_RecordType = array[16];
					}
					else
					{
						// Earlier rows have already set the fields. Neither colorants nor ratio
						// are loaded, since both steps follow the loop.
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}

					
			}


			// Load Colorants from path_ guid _lstColorants
			string colorantFilePath = string.Format("{0}_{1}_lstColorants.tsv", path2, COL_07_GUID.Replace("-",""));
			// Example: for C:\mig\QueueItem_ab12_Formula.tsv with COL_07_GUID "ef-56", colorants
			// are looked for in C:\mig\QueueItem_ab12_Formula_ef56_lstColorants.tsv and the ratio
			// in C:\mig\QueueItem_ab12_Formula_ef56_Ratio.tsv.
			if (File.Exists(colorantFilePath))
			{
				Colorants.AddRange(MixLogic.Migration.QueueItem_Formula_Colorants.LoadList(colorantFilePath));
			}
			// Unlike the colorant file, this call has no existence check in front of it.
			Ratio.Load(path2 + "_" + COL_07_GUID.Replace("-","") + "_Ratio.tsv");

		}


		public static System.Collections.Generic.List<MixLogic.Migration.QueueItem_Formula> LoadList(string filename)
		{
			System.Collections.Generic.List<MixLogic.Migration.QueueItem_Formula> list = new System.Collections.Generic.List<MixLogic.Migration.QueueItem_Formula>();
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(filename);
			string path2 = fileInfo.FullName.Replace(fileInfo.Extension, "");
			
			using (System.IO.StreamReader sr = new System.IO.StreamReader(filename))
			{
				string s = sr.ReadLine();
				while ((s = sr.ReadLine()) != null)
				{
					string[] array = s.Split('\t');
					if (array.Length == 17)
					{
						MixLogic.Migration.QueueItem_Formula qFormula = new MixLogic.Migration.QueueItem_Formula
						{
							COL_00_ExternalColorID = array[0],
							COL_01_FormulaID = array[1],
							COL_02_ProductNr = array[2],
							COL_03_Version = array[3],
							COL_04_Layer = array[4],
							COL_05_TypeOfLayer = array[5],
							COL_06_HTMLColor = array[6],
							COL_07_GUID = array[7],
							COL_08_OwnerGUID = array[8],
							COL_09_SpecialUse = array[9],
							COL_10_Active = array[10],
							COL_11_Deleted = array[11],
							COL_12_Name = array[12],
							COL_13_DateCreated = array[13],
							COL_14_DateChanged = array[14],
							COL_15_DateDeleted = array[15],
							COL_16_RecordType = array[16]
						};

						// Add Colorants from path_ guid _lstColorants
						string colorantFilePath = string.Format("{0}_{1}_lstColorants.tsv", path2.Replace("_lst",""), qFormula.COL_07_GUID.Replace("-",""));
						// The colorant base drops "_lst" entirely, while the Ratio base below
						// replaces it with "_". For a list file C:\mig\X_lstFormula.tsv and GUID
						// "ef-56", colorants come from C:\mig\XFormula_ef56_lstColorants.tsv and
						// the ratio from C:\mig\X_Formula_ef56_Ratio.tsv.
						if (File.Exists(colorantFilePath))
						{
							qFormula.Colorants.AddRange(MixLogic.Migration.QueueItem_Formula_Colorants.LoadList(colorantFilePath));
						}
						qFormula.Ratio.Load(path2.Replace("_lst","_") + "_" + qFormula.COL_07_GUID.Replace("-","") + "_Ratio.tsv");


						// The formula is added only after its colorants and ratio have loaded, so
						// a failing ratio load ends the whole call.
						list.Add(qFormula);
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}

					
			}


			// A header-only or empty file yields an empty list.
			return list;
		}



	}
}
