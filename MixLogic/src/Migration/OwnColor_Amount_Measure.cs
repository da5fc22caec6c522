/*
 * Parses a tab-separated file whose data rows carry sixteen columns, storing each column verbatim
 * in the matching COL_ field. Load targets one existing instance, and LoadList creates a new
 * instance per row and gathers them in file order. In both, the first line is never parsed, and a
 * row that does not split into sixteen parts stops the read with an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
	public class OwnColor_Amount_Measure { 

		public string COL_00_TypeOfMeasure = string.Empty;
		public string COL_01_Singular = string.Empty;
		public string COL_02_Plural = string.Empty;
		public string COL_03_AbbreviationSingular = string.Empty;
		public string COL_04_AbbreviationPlural = string.Empty;
		public string COL_05_ConversionToBase = string.Empty;
		public string COL_06_GUID = string.Empty;
		public string COL_07_OwnerGUID = string.Empty;
		public string COL_08_SpecialUse = string.Empty;
		public string COL_09_Active = string.Empty;
		public string COL_10_Deleted = string.Empty;
		public string COL_11_Name = string.Empty;
		public string COL_12_DateCreated = string.Empty;
		public string COL_13_DateChanged = string.Empty;
		public string COL_14_DateDeleted = string.Empty;
		public string COL_15_RecordType = string.Empty;


		/// <summary>
		/// Loads this entity from a file.
		/// </summary>
		/// <param name="filename">File to load from.</param>
		public void Load(string filename)
		{
			FileInfo info = new FileInfo(filename);
			string folder = info.FullName.Replace(info.Extension, "");
									
			using (StreamReader reader = new StreamReader(filename))
			{
				// Because this first line is discarded, a data row placed there is skipped without
				// any error.
				string line = reader.ReadLine();
				while ((line = reader.ReadLine()) != null){
					
						string[] parts = line.Split('\t');
						// A blank line splits into a single empty part and therefore throws, so
						// the file must have no empty lines after the first.
						if (parts.Length == 16)
						{
						// Every accepted row overwrites all sixteen fields; with three data rows,
						// the values left are those of the third.
						this.COL_00_TypeOfMeasure = parts[0];
						this.COL_01_Singular = parts[1];
						this.COL_02_Plural = parts[2];
						this.COL_03_AbbreviationSingular = parts[3];
						this.COL_04_AbbreviationPlural = parts[4];
						this.COL_05_ConversionToBase = parts[5];
						this.COL_06_GUID = parts[6];
						this.COL_07_OwnerGUID = parts[7];
						this.COL_08_SpecialUse = parts[8];
						this.COL_09_Active = parts[9];
						this.COL_10_Deleted = parts[10];
						this.COL_11_Name = parts[11];
						this.COL_12_DateCreated = parts[12];
						this.COL_13_DateChanged = parts[13];
						this.COL_14_DateDeleted = parts[14];
						this.COL_15_RecordType = parts[15];
						}
						else
						{
							// The using block disposes the reader even when this exception leaves
							// the method.
							throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
						}
				}
			}
		}



		/// <summary>
		/// Loads a list of entities from a file.
		/// </summary>
		/// <param name="filename">File to load from.</param>
		/// <returns>A list of the loaded entities.</returns>
		public static List<OwnColor_Amount_Measure> LoadList(string filename)
		{		
			// Items are appended in file order, so index 0 holds the second line of the file.
			List<OwnColor_Amount_Measure> list = new List<OwnColor_Amount_Measure>();
			FileInfo info = new FileInfo(filename);
			string folder = info.FullName.Replace(info.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				string line = reader.ReadLine();
				while ((line = reader.ReadLine()) != null){
					
					string[] parts = line.Split('\t');
					if (parts.Length == 16){
						OwnColor_Amount_Measure item = new OwnColor_Amount_Measure{								
										COL_00_TypeOfMeasure = parts[0],
										COL_01_Singular = parts[1],
										COL_02_Plural = parts[2],
										COL_03_AbbreviationSingular = parts[3],
										COL_04_AbbreviationPlural = parts[4],
										COL_05_ConversionToBase = parts[5],
										COL_06_GUID = parts[6],
										COL_07_OwnerGUID = parts[7],
										COL_08_SpecialUse = parts[8],
										COL_09_Active = parts[9],
										COL_10_Deleted = parts[10],
										COL_11_Name = parts[11],
										COL_12_DateCreated = parts[12],
										COL_13_DateChanged = parts[13],
										COL_14_DateDeleted = parts[14],
										COL_15_RecordType = parts[15],

						};

						list.Add(item);
					}
					else{
						// Nothing is returned on failure, so callers get either every row or an
						// exception.
						throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
					}
				}
			}
			// A file with no lines beyond the first returns an empty list rather than null.
			return list;
		}
	
	}

}
