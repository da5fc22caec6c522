/*
 * Reads formula ratio rows of 16 tab-separated text columns after a header line. For each ratio it
 * loads two related sources keyed by the ratio's GUID with hyphens removed: a product ingredient
 * file that is always opened, and an ingredients list file that is read only if it exists. Load
 * fills this instance from the rows, keeping the last one, then loads its related data. LoadList
 * builds one instance per row and loads each one's related data before adding it. A row whose
 * column count is not 16 aborts the read with an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using static Translation.Essentials;
namespace MixLogic.Migration
{
	public class QueueItem_Formula_Ratio
	{

		public string COL_00_RatioID = string.Empty;
		public string COL_01_IsColorRatio = string.Empty;
		public string COL_02_ProductNr = string.Empty;
		public string COL_03_ProductName = string.Empty;
		public string COL_04_ProductCategory = string.Empty;
		public string COL_05_ProductRatio = string.Empty;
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
		/// Filled from its own _ProductIngredient.tsv file; created up front so the Load call on it
		/// needs no null check.
		/// </summary>
		public QueueItem_Formula_Ratio_ProductIngredient ProductIngredient = new QueueItem_Formula_Ratio_ProductIngredient();
		/// <summary>
		/// Starts empty and stays empty when the ingredients list file is missing.
		/// </summary>
		public List<QueueItem_Formula_Ratio_Ingredients> Ingredients = new List<QueueItem_Formula_Ratio_Ingredients>();

		/// <summary>
		/// Related files are looked up with the GUID of the last data row, so a file with several
		/// rows gets related data for that row only.
		/// </summary>
		public void Load(string filename)
		{
			FileInfo SourceFile = new FileInfo(filename);
			// For example, "C:\q\Ratio.tsv" gives the stem "C:\q\Ratio".
			string PathWithoutExtension = SourceFile.FullName.Replace(SourceFile.Extension, "");
			//  *COL_00_RatioID
			//   COL_01_IsColorRatio
			//   COL_02_ProductNr
			//  *COL_03_ProductName
			//   COL_04_ProductCategory
			//   COL_05_ProductRatio
			//  *COL_06_GUID
			//  *COL_07_OwnerGUID
			//  *COL_08_SpecialUse
			//   COL_09_Active
			//   COL_10_Deleted
			//  *COL_11_Name
			//   COL_12_DateCreated
			//   COL_13_DateChanged
			//   COL_14_DateDeleted
			//   COL_15_RecordType
			using (StreamReader file = new StreamReader(filename))
			{
				string header = file.ReadLine();
				string line;
				while ((line = file.ReadLine()) != null)
				{
					string[] cols = line.Split('\t');
					// Exactly 16 columns; a blank line or a stray tab fails the row.
					if (cols.Length == 16)
					{
						COL_00_RatioID = cols[0];
						COL_01_IsColorRatio = cols[1];
						COL_02_ProductNr = cols[2];
						COL_03_ProductName = cols[3];
						COL_04_ProductCategory = cols[4];
						COL_05_ProductRatio = cols[5];
						COL_06_GUID = cols[6];
						COL_07_OwnerGUID = cols[7];
						COL_08_SpecialUse = cols[8];
						COL_09_Active = cols[9];
						COL_10_Deleted = cols[10];
						COL_11_Name = cols[11];
						COL_12_DateCreated = cols[12];
						COL_13_DateChanged = cols[13];
						COL_14_DateDeleted = cols[14];
						COL_15_RecordType = cols[15];
					}
					else
					{
						throw new System.Exception(String.Format(trx("File {0} has invalid format."), filename));
					}
				}
			}
			// Load related tree (product ingredient and ingredients).
			ProductIngredient.Load(PathWithoutExtension + "_" + COL_06_GUID.Replace("-", "") + "_ProductIngredient.tsv");
			// The list file, here "C:\q\Ratio_abcd_lstIngredients.tsv", is optional, which the
			// File.Exists check below allows for.
			string eFilename = String.Format("{0}_{1}_lstIngredients.tsv", PathWithoutExtension, COL_06_GUID.Replace("-", ""));
			if (File.Exists(eFilename))
			{
				// AddRange appends, so calling Load twice on one instance adds the ingredients a
				// second time.
				Ingredients.AddRange(QueueItem_Formula_Ratio_Ingredients.LoadList(eFilename));
			}

		}

		/// <summary>
		/// The related files for each row are read while the source file is still open.
		/// </summary>
		public static List<QueueItem_Formula_Ratio> LoadList(string filename)
		{
			List<QueueItem_Formula_Ratio> List = new List<QueueItem_Formula_Ratio>();

			FileInfo SourceFile = new FileInfo(filename);
			string PathWithoutExtension = SourceFile.FullName.Replace(SourceFile.Extension, "");
			//  *COL_00_RatioID
			//   COL_01_IsColorRatio
			//   COL_02_ProductNr
			//  *COL_03_ProductName
			//   COL_04_ProductCategory
			//   COL_05_ProductRatio
			//  *COL_06_GUID
			//  *COL_07_OwnerGUID
			//  *COL_08_SpecialUse
			//   COL_09_Active
			//   COL_10_Deleted
			//  *COL_11_Name
			//   COL_12_DateCreated
			//   COL_13_DateChanged
			//   COL_14_DateDeleted
			//   COL_15_RecordType
			using (StreamReader file = new StreamReader(filename))
			{
				string header = file.ReadLine();
				string line;
				while ((line = file.ReadLine()) != null)
				{
					string[] cols = line.Split('\t');
					if (cols.Length == 16)
					{
						QueueItem_Formula_Ratio Item = new QueueItem_Formula_Ratio()
						{
							COL_00_RatioID = cols[0],
							COL_01_IsColorRatio = cols[1],
							COL_02_ProductNr = cols[2],
							COL_03_ProductName = cols[3],
							COL_04_ProductCategory = cols[4],
							COL_05_ProductRatio = cols[5],
							COL_06_GUID = cols[6],
							COL_07_OwnerGUID = cols[7],
							COL_08_SpecialUse = cols[8],
							COL_09_Active = cols[9],
							COL_10_Deleted = cols[10],
							COL_11_Name = cols[11],
							COL_12_DateCreated = cols[12],
							COL_13_DateChanged = cols[13],
							COL_14_DateDeleted = cols[14],
							COL_15_RecordType = cols[15],
						};
						// Load related tree (product ingredient and ingredients).
						Item.ProductIngredient.Load(PathWithoutExtension.Replace("_lst", "_") + "_" + Item.COL_06_GUID.Replace("-", "") + "_ProductIngredient.tsv");
						// Here "_lst" is removed outright instead, so the same input gives
						// "C:\q\JobRatio_abcd_lstIngredients.tsv".
						string eFilename = String.Format("{0}_{1}_lstIngredients.tsv", PathWithoutExtension.Replace("_lst", ""), Item.COL_06_GUID.Replace("-", ""));
						if (File.Exists(eFilename))
						{
							Item.Ingredients.AddRange(QueueItem_Formula_Ratio_Ingredients.LoadList(eFilename));
						}

						// Items keep file order, each with its related data already attached.
						List.Add(Item);
					}
					else
					{
						// One bad row ends the call, and the ratios built so far are not returned.
						throw new System.Exception(String.Format(trx("File {0} has invalid format."), filename));
					}
				}
			}
			return List;
		}
	}
}
