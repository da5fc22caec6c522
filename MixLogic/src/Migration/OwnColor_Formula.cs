/*
 * Loads formula rows from a headered tab-separated file of 17 columns, then pulls in child data
 * for each formula from sibling files. Those file names embed the formula's GUID from column 7
 * with its dashes stripped. Colorants and Messages files are read only when they exist and are
 * appended to the lists, while Ratio is always handed a path. Load does this for a single instance
 * using the last data row, and LoadList does it for every row in order.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
	public class OwnColor_Formula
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
		/// Child files are resolved only after the whole parent file has been read, so they are
		/// keyed by the GUID of the last data row.
		/// </summary>
		public void Load(string filename)
		{
			FileInfo file = new FileInfo(filename);
			string fileNoExtension = file.FullName.Replace(file.Extension, "");
			using (StreamReader tr = new StreamReader(filename))
			{
				string line = tr.ReadLine();
				while ((line = tr.ReadLine()) != null)
				{
					var parsed = line.Split('\t');
					if (parsed.Length == 17)
					{
						COL_00_ExternalColorID = parsed[0];
						COL_01_FormulaID = parsed[1];
						COL_02_ProductNr = parsed[2];
						COL_03_Version = parsed[3];
						COL_04_Layer = parsed[4];
						COL_05_TypeOfLayer = parsed[5];
						COL_06_HTMLColor = parsed[6];
						COL_07_GUID = parsed[7];
						COL_08_OwnerGUID = parsed[8];
						COL_09_SpecialUse = parsed[9];
						COL_10_Active = parsed[10];
						COL_11_Deleted = parsed[11];
						COL_12_Name = parsed[12];
						COL_13_DateCreated = parsed[13];
						COL_14_DateChanged = parsed[14];
						COL_15_DateDeleted = parsed[15];
						COL_16_RecordType = parsed[16];
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));

					}
				}
			}

			// Sub object Colorants
			string innerFilename1 = string.Format("{0}_{1}_lstColorants.tsv", fileNoExtension, COL_07_GUID.Replace("-", ""));
			// Example: for C:\m\Formula.tsv and GUID ab-12 the path is
			// C:\m\Formula_ab12_lstColorants.tsv. AddRange appends, so a second Load call adds to
			// the colorants already held, and Messages below follow the same optional, appending
			// pattern.
			if (System.IO.File.Exists(innerFilename1)) { Colorants.AddRange(OwnColor_Formula_Colorants.LoadList(innerFilename1)); }

			// Sub object Ratio
			Ratio.Load(fileNoExtension + "_" + COL_07_GUID.Replace("-", "") + "_Ratio.tsv");

			// Sub object Messages
			string innerFilename2 = string.Format("{0}_{1}_lstMessages.tsv", fileNoExtension, COL_07_GUID.Replace("-", ""));
			if (System.IO.File.Exists(innerFilename2)) { Messages.AddRange(OwnColor_Formula_Messages.LoadList(innerFilename2)); }
		}

		/// <summary>
		/// The child members are created with the record, so a formula with no child files still
		/// exposes non-null empty lists and a default Ratio instance.
		/// </summary>
		public List<OwnColor_Formula_Colorants> Colorants = new List<OwnColor_Formula_Colorants>();
		public OwnColor_Formula_Ratio Ratio = new OwnColor_Formula_Ratio();
		public List<OwnColor_Formula_Messages> Messages = new List<OwnColor_Formula_Messages>();
		/// <summary>
		/// Unlike Load, the child paths are built from the list file's path with its _lst marker
		/// altered, combined with each record's own GUID, so every row gets its own children.
		/// </summary>
		public static List<OwnColor_Formula> LoadList(string filename)
		{
			var end = new List<OwnColor_Formula>();
			
			FileInfo file = new FileInfo(filename);
			string fileNoExtension = file.FullName.Replace(file.Extension, "");
			using (StreamReader tr = new StreamReader(filename))
			{
				string line = tr.ReadLine();
				while ((line = tr.ReadLine()) != null)
				{
					var parsed = line.Split('\t');
					if (parsed.Length == 17)
					{
						var record = new OwnColor_Formula();
						record.COL_00_ExternalColorID = parsed[0];
						record.COL_01_FormulaID = parsed[1];
						record.COL_02_ProductNr = parsed[2];
						record.COL_03_Version = parsed[3];
						record.COL_04_Layer = parsed[4];
						record.COL_05_TypeOfLayer = parsed[5];
						record.COL_06_HTMLColor = parsed[6];
						record.COL_07_GUID = parsed[7];
						record.COL_08_OwnerGUID = parsed[8];
						record.COL_09_SpecialUse = parsed[9];
						record.COL_10_Active = parsed[10];
						record.COL_11_Deleted = parsed[11];
						record.COL_12_Name = parsed[12];
						record.COL_13_DateCreated = parsed[13];
						record.COL_14_DateChanged = parsed[14];
						record.COL_15_DateDeleted = parsed[15];
						record.COL_16_RecordType = parsed[16];
						// Sub object Colorants
						string innerFilename1 = string.Format("{0}_{1}_lstColorants.tsv", fileNoExtension.Replace("_lst", ""), record.COL_07_GUID.Replace("-", ""));
						// The Colorants and Messages paths delete each _lst from the list path,
						// while the Ratio path below replaces _lst with an underscore. For
						// C:\m\Job_lstFormula.tsv and GUID ab-12, the Ratio file is
						// C:\m\Job_Formula_ab12_Ratio.tsv.
						if (System.IO.File.Exists(innerFilename1)) { record.Colorants.AddRange(OwnColor_Formula_Colorants.LoadList(innerFilename1)); }
						// Sub object Ratio
						record.Ratio.Load(fileNoExtension.Replace("_lst", "_") + "_" + record.COL_07_GUID.Replace("-", "") + "_Ratio.tsv");
						// Sub object Messages
						string innerFilename2 = string.Format("{0}_{1}_lstMessages.tsv", fileNoExtension.Replace("_lst", ""), record.COL_07_GUID.Replace("-", ""));
						if (System.IO.File.Exists(innerFilename2)) { record.Messages.AddRange(OwnColor_Formula_Messages.LoadList(innerFilename2)); }
						// The record is added only after its children load. An exception from any
						// child load propagates out of LoadList, and no list is returned.
						end.Add(record);

					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));

					}

				}
			}
			
			return end;
		}
	}
}
