/*
 * Turns tab-separated rows of nine columns into instances that hold each column as text. Load
 * keeps only the last data row in the current instance. LoadList returns one instance per data
 * row, and QueueItem_Brand calls it to fill its Families list. The first line is skipped, and a
 * row with any other column count stops the read with an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace MixLogic.Migration
{
	public class QueueItem_Brand_Families
	{
		public void Load(string filename)
		{
			FileInfo fileInfo = new FileInfo(filename);
			string FT = fileInfo.FullName.Replace(fileInfo.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				// Drops the first line so it is not checked against the nine-column rule.
				string sLine = reader.ReadLine();
				while ((sLine = reader.ReadLine()) != null)
				{
					string[] sRow = sLine.Split('\t');
					// Empty cells still count because Split keeps them, so eight tabs per line
					// pass even when cells are blank.
					if (sRow.Length == 9)
					{
						COL_00_ShortName = sRow[0];
						COL_01_Name = sRow[1];
						COL_02_ProductNumber = sRow[2];
						COL_03_Category = sRow[3];
						// The three flag columns are stored as text and not converted to bool.
						COL_04_IsPrimer = sRow[4];
						COL_05_IsColorCoat = sRow[5];
						COL_06_IsRatio = sRow[6];
						COL_07_Message = sRow[7];
						COL_08_BaseRatioNumber = sRow[8];
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}
			}
		}

		public static List<QueueItem_Brand_Families> LoadList(string filename)
		{
			List<QueueItem_Brand_Families> queueItems = new List<QueueItem_Brand_Families>();

			FileInfo fileInfo = new FileInfo(filename);
			string FT = fileInfo.FullName.Replace(fileInfo.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				string sLine = reader.ReadLine();
				while ((sLine = reader.ReadLine()) != null)
				{
					string[] sRow = sLine.Split('\t');
					if (sRow.Length == 9)
					{
						QueueItem_Brand_Families queueItem_Brand_Families = new QueueItem_Brand_Families()
						{
							COL_00_ShortName = sRow[0],
							COL_01_Name = sRow[1],
							COL_02_ProductNumber = sRow[2],
							COL_03_Category = sRow[3],
							COL_04_IsPrimer = sRow[4],
							COL_05_IsColorCoat = sRow[5],
							COL_06_IsRatio = sRow[6],
							COL_07_Message = sRow[7],
							COL_08_BaseRatioNumber = sRow[8]
						};
						// Rows are kept in file order, and a single bad row makes the caller
						// receive an exception instead of a partial list.
						queueItems.Add(queueItem_Brand_Families);
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}
			}

			return queueItems;
		}

		public string COL_00_ShortName = string.Empty;
		public string COL_01_Name = string.Empty;
		public string COL_02_ProductNumber = string.Empty;
		public string COL_03_Category = string.Empty;
		public string COL_04_IsPrimer = string.Empty;
		public string COL_05_IsColorCoat = string.Empty;
		public string COL_06_IsRatio = string.Empty;
		public string COL_07_Message = string.Empty;
		public string COL_08_BaseRatioNumber = string.Empty;
	}
}
