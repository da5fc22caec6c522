/*
 * Reads the amount-of-final-colour record from a tab-separated file, skipping its header line and
 * requiring exactly 11 columns per row. It then loads the nested Measure record from a sidecar
 * whose name joins the file's path without extension, COL_01_GUID without hyphens and
 * "_Measure.tsv". Load fills the current instance and keeps the last row. LoadList creates one
 * instance per row and loads each one's Measure before adding it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MixLogic;

namespace MixLogic.Migration
{
	public class QueueItem_AmountOfFinalColor
	{
		public string COL_00_Units = string.Empty;
		public string COL_01_GUID = string.Empty;
		public string COL_02_OwnerGUID = string.Empty;
		public string COL_03_SpecialUse = string.Empty;
		public string COL_04_Active = string.Empty;
		public string COL_05_Deleted = string.Empty;
		public string COL_06_Name = string.Empty;
		public string COL_07_DateCreated = string.Empty;
		public string COL_08_DateChanged = string.Empty;
		public string COL_09_DateDeleted = string.Empty;
		public string COL_10_RecordType = string.Empty;
		/// <summary>
		/// Created up front so Load can call Measure.Load without a null check.
		/// </summary>
		public MixLogic.Migration.QueueItem_AmountOfFinalColor_Measure Measure = new MixLogic.Migration.QueueItem_AmountOfFinalColor_Measure();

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
					if (array.Length == 11)
					{
						COL_00_Units = array[0];
						COL_01_GUID = array[1];
						COL_02_OwnerGUID = array[2];
						COL_03_SpecialUse = array[3];
						COL_04_Active = array[4];
						COL_05_Deleted = array[5];
						COL_06_Name = array[6];
						COL_07_DateCreated = array[7];
						COL_08_DateChanged = array[8];
						COL_09_DateDeleted = array[9];
						COL_10_RecordType = array[10];
					}
					else
					{
						// Fields set from earlier rows stay overwritten. Measure is not loaded,
						// because that call follows the loop.
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}

					
			}


			// Example: for C:\mig\QueueItem_ab12_AmountOfFinalColor.tsv with COL_01_GUID "cd-34",
			// the measure is read from C:\mig\QueueItem_ab12_AmountOfFinalColor_cd34_Measure.tsv.
			// An empty GUID after a header-only file gives the base plus "__Measure.tsv".
			Measure.Load(path2 + "_" + COL_01_GUID.Replace("-","") + "_Measure.tsv");

		}


		public static System.Collections.Generic.List<MixLogic.Migration.QueueItem_AmountOfFinalColor> LoadList(string filename)
		{
			System.Collections.Generic.List<MixLogic.Migration.QueueItem_AmountOfFinalColor> list = new System.Collections.Generic.List<MixLogic.Migration.QueueItem_AmountOfFinalColor>();
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(filename);
			string path2 = fileInfo.FullName.Replace(fileInfo.Extension, "");
			
			using (System.IO.StreamReader sr = new System.IO.StreamReader(filename))
			{
				string s = sr.ReadLine();
				while ((s = sr.ReadLine()) != null)
				{
					string[] array = s.Split('\t');
					if (array.Length == 11)
					{
						MixLogic.Migration.QueueItem_AmountOfFinalColor qAmountOfFinalColor = new MixLogic.Migration.QueueItem_AmountOfFinalColor
						{
							COL_00_Units = array[0],
							COL_01_GUID = array[1],
							COL_02_OwnerGUID = array[2],
							COL_03_SpecialUse = array[3],
							COL_04_Active = array[4],
							COL_05_Deleted = array[5],
							COL_06_Name = array[6],
							COL_07_DateCreated = array[7],
							COL_08_DateChanged = array[8],
							COL_09_DateDeleted = array[9],
							COL_10_RecordType = array[10]
						};


						// Here every "_lst" in the base path becomes "_" before the GUID is added,
						// the same naming QueueItem.LoadList uses for its sidecars.
						qAmountOfFinalColor.Measure.Load(path2.Replace("_lst","_") + "_" + qAmountOfFinalColor.COL_01_GUID.Replace("-","") + "_Measure.tsv");


						list.Add(qAmountOfFinalColor);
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
