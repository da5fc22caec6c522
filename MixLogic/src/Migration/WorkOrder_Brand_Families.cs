/*
 * Reads brand-family rows from a headered tab-separated file of exactly 9 columns, with column N
 * going to the field prefixed COL_N. Unlike the other record types here, it has no GUID or date
 * columns and loads no child files. Load keeps the last row in this instance, and LoadList returns
 * one instance per row.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
	/// <summary>
	/// Flags such as IsPrimer, IsColorCoat and IsRatio stay as the file's text; nothing converts
	/// them to bool.
	/// </summary>
	public class WorkOrder_Brand_Families
	{
		public string COL_00_ShortName = string.Empty;
		public string COL_01_Name = string.Empty;
		public string COL_02_ProductNumber = string.Empty;
		public string COL_03_Category = string.Empty;
		public string COL_04_IsPrimer = string.Empty;
		public string COL_05_IsColorCoat = string.Empty;
		public string COL_06_IsRatio = string.Empty;
		public string COL_07_Message = string.Empty;
		public string COL_08_BaseRatioNumber = string.Empty;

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
					// Example: a line with 8 tabs gives 9 parts and is mapped, while a blank line
					// gives 1 part and throws.
					if (parsed.Length == 9)
					{
						COL_00_ShortName = parsed[0];
						COL_01_Name = parsed[1];
						COL_02_ProductNumber = parsed[2];
						COL_03_Category = parsed[3];
						COL_04_IsPrimer = parsed[4];
						COL_05_IsColorCoat = parsed[5];
						COL_06_IsRatio = parsed[6];
						COL_07_Message = parsed[7];
						COL_08_BaseRatioNumber = parsed[8];
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));

					}
				}
			}
		}
		public static List<WorkOrder_Brand_Families> LoadList(string filename)
		{
			var end = new List<WorkOrder_Brand_Families>();
			
			FileInfo file = new FileInfo(filename);
			string fileNoExtension = file.FullName.Replace(file.Extension, "");
			using (StreamReader tr = new StreamReader(filename))
			{
				string line = tr.ReadLine();
				while ((line = tr.ReadLine()) != null)
				{
					var parsed = line.Split('\t');
					// LoadList keeps no partial list: the first bad row throws, and the records
					// read before it are dropped.
					if (parsed.Length == 9)
					{
						var record = new WorkOrder_Brand_Families();
						record.COL_00_ShortName = parsed[0];
						record.COL_01_Name = parsed[1];
						record.COL_02_ProductNumber = parsed[2];
						record.COL_03_Category = parsed[3];
						record.COL_04_IsPrimer = parsed[4];
						record.COL_05_IsColorCoat = parsed[5];
						record.COL_06_IsRatio = parsed[6];
						record.COL_07_Message = parsed[7];
						record.COL_08_BaseRatioNumber = parsed[8];
						end.Add(record);

					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));

					}

				}
			}
			
			// The list is empty when the file has only its header or no lines at all.
			return end;
		}
	}
}
