/*
 * Reads workstation-controller records from a tab-separated file whose first line is a header and
 * whose data rows must each have exactly 10 columns, keeping every value as raw text. Load copies
 * rows into the current instance, so the last row's values remain. LoadList returns a new instance
 * per row, in file order. Neither method loads any sidecar file, and a row with a different column
 * count throws and ends the call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MixLogic;

namespace MixLogic.Migration
{
	public class WorkStationController
	{
		public string COL_00_GUID = string.Empty;
		public string COL_01_OwnerGUID = string.Empty;
		public string COL_02_SpecialUse = string.Empty;
		public string COL_03_Active = string.Empty;
		public string COL_04_Deleted = string.Empty;
		public string COL_05_Name = string.Empty;
		public string COL_06_DateCreated = string.Empty;
		public string COL_07_DateChanged = string.Empty;
		public string COL_08_DateDeleted = string.Empty;
		public string COL_09_RecordType = string.Empty;
		/// <summary>
		/// An empty or header-only file leaves every field at its previous value, which starts as
		/// the empty string.
		/// </summary>
		public void Load(string filename)
		{
			System.IO.FileInfo fileInfo = new FileInfo(filename);
			string path2 = fileInfo.FullName.Replace(fileInfo.Extension, "");
			
			using (System.IO.StreamReader sr = new System.IO.StreamReader(filename))
			{
				string s = sr.ReadLine();
				while ((s = sr.ReadLine()) != null)
				{
					string[] array = s.Split('\t');
					// A blank line splits into a single element and so fails this check.
					if (array.Length == 10)
					{
						COL_00_GUID = array[0];
						COL_01_OwnerGUID = array[1];
						COL_02_SpecialUse = array[2];
						COL_03_Active = array[3];
						COL_04_Deleted = array[4];
						COL_05_Name = array[5];
						COL_06_DateCreated = array[6];
						COL_07_DateChanged = array[7];
						COL_08_DateDeleted = array[8];
						COL_09_RecordType = array[9];
					}
					else
					{
						// Fields already copied from earlier rows keep their values when this
						// throws.
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}

					
			}



		}


		public static System.Collections.Generic.List<MixLogic.Migration.WorkStationController> LoadList(string filename)
		{
			System.Collections.Generic.List<MixLogic.Migration.WorkStationController> list = new System.Collections.Generic.List<MixLogic.Migration.WorkStationController>();
			System.IO.FileInfo fileInfo = new FileInfo(filename);
			string path2 = fileInfo.FullName.Replace(fileInfo.Extension, "");
			
			using (System.IO.StreamReader sr = new System.IO.StreamReader(filename))
			{
				string s = sr.ReadLine();
				while ((s = sr.ReadLine()) != null)
				{
					string[] array = s.Split('\t');
					if (array.Length == 10)
					{
						MixLogic.Migration.WorkStationController migWorkStationController = new MixLogic.Migration.WorkStationController
						{
							COL_00_GUID = array[0],
							COL_01_OwnerGUID = array[1],
							COL_02_SpecialUse = array[2],
							COL_03_Active = array[3],
							COL_04_Deleted = array[4],
							COL_05_Name = array[5],
							COL_06_DateCreated = array[6],
							COL_07_DateChanged = array[7],
							COL_08_DateDeleted = array[8],
							COL_09_RecordType = array[9]
						};
						// Rows are added in file order. A later malformed row throws, so no list
						// is returned.
						list.Add(migWorkStationController);
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}

					
			}


			return list;
		}



	}
}
