/*
 * Reads queue-item records from tab-separated migration files, then loads each item's twelve
 * dependent records from sidecar files named after the item. Load fills the current instance from
 * one file, and the last data row wins. LoadList builds one new instance per data row. In both,
 * the parent row is read first, because its COL_43_GUID with hyphens stripped is part of every
 * sidecar path; each sidecar is then passed to the matching child object's own Load. All values
 * stay raw strings, with no type conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MixLogic;

namespace MixLogic.Migration
{
	public class QueueItem
	{
		/// <summary>
		/// The number in each COL_nn name is the zero-based tab column the value comes from, so a
		/// row must supply exactly 53 columns (indices 0 to 52). Every field starts as an empty
		/// string and stays that way if no data row is read.
		/// </summary>
		public string COL_00_QueueGUID = string.Empty;
		public string COL_01_MixDescription = string.Empty;
		public string COL_02_BrandName = string.Empty;
		public string COL_03_MixProduct = string.Empty;
		public string COL_04_MixProductNumber = string.Empty;
		public string COL_05_FinalColorDataSaved = string.Empty;
		public string COL_06_BillingType = string.Empty;
		public string COL_07_BillingNumber = string.Empty;
		public string COL_08_DistributionMethod = string.Empty;
		public string COL_09_MixType = string.Empty;
		public string COL_10_OriginalMixType = string.Empty;
		public string COL_11_MixRegistered = string.Empty;
		public string COL_12_RegisterDate = string.Empty;
		public string COL_13_MixStatus = string.Empty;
		public string COL_14_MixingStage = string.Empty;
		public string COL_15_WorkOrder = string.Empty;
		public string COL_16_MixNumber = string.Empty;
		public string COL_17_ListOrder = string.Empty;
		public string COL_18_Message = string.Empty;
		public string COL_19_CreatedBy = string.Empty;
		public string COL_20_CreationDate = string.Empty;
		public string COL_21_MixOwner = string.Empty;
		public string COL_22_ColorMixedBy = string.Empty;
		public string COL_23_ColorMixedDate = string.Empty;
		public string COL_24_RTSMixedBy = string.Empty;
		public string COL_25_RTSMixedDate = string.Empty;
		public string COL_26_LastMixedDate = string.Empty;
		public string COL_27_CanWeight = string.Empty;
		public string COL_28_MixLogicCode = string.Empty;
		public string COL_29_SprayoutIdLocation = string.Empty;
		public string COL_30_SprayoutAvailable = string.Empty;
		public string COL_31_TintingAttempts = string.Empty;
		public string COL_32_ColorSplits = string.Empty;
		public string COL_33_Notes = string.Empty;
		public string COL_34_OwnCustomerReference = string.Empty;
		public string COL_35_OwnColorDescription = string.Empty;
		public string COL_36_OwnColorNumber = string.Empty;
		public string COL_37_OwnCreatedDate = string.Empty;
		public string COL_38_OwnColorType = string.Empty;
		public string COL_39_OwnMixNumber = string.Empty;
		public string COL_40_OwnFormulaGUID = string.Empty;
		public string COL_41_MixValue = string.Empty;
		public string COL_42_SplitFromQueueItemGUID = string.Empty;
		public string COL_43_GUID = string.Empty;
		public string COL_44_OwnerGUID = string.Empty;
		public string COL_45_SpecialUse = string.Empty;
		public string COL_46_Active = string.Empty;
		public string COL_47_Deleted = string.Empty;
		public string COL_48_Name = string.Empty;
		public string COL_49_DateCreated = string.Empty;
		public string COL_50_DateChanged = string.Empty;
		public string COL_51_DateDeleted = string.Empty;
		public string COL_52_RecordType = string.Empty;
		/// <summary>
		/// The child records are created up front so Load and LoadList can call their Load methods
		/// directly. Each child is filled from its own sidecar file, not from the parent row.
		/// </summary>
		public MixLogic.Migration.QueueItem_UsageSearchCriteria UsageSearchCriteria = new MixLogic.Migration.QueueItem_UsageSearchCriteria();
		public MixLogic.Migration.QueueItem_AmountOfFinalColor AmountOfFinalColor = new MixLogic.Migration.QueueItem_AmountOfFinalColor();
		public MixLogic.Migration.QueueItem_Usage Usage = new MixLogic.Migration.QueueItem_Usage();
		public MixLogic.Migration.QueueItem_AmountPoured AmountPoured = new MixLogic.Migration.QueueItem_AmountPoured();
		public MixLogic.Migration.QueueItem_Amount Amount = new MixLogic.Migration.QueueItem_Amount();
		public MixLogic.Migration.QueueItem_AmountSprayed AmountSprayed = new MixLogic.Migration.QueueItem_AmountSprayed();
		public MixLogic.Migration.QueueItem_AmountLeft AmountLeft = new MixLogic.Migration.QueueItem_AmountLeft();
		public MixLogic.Migration.QueueItem_Brand Brand = new MixLogic.Migration.QueueItem_Brand();
		public MixLogic.Migration.QueueItem_AmountOfPreTintColor AmountOfPreTintColor = new MixLogic.Migration.QueueItem_AmountOfPreTintColor();
		public MixLogic.Migration.QueueItem_Formula Formula = new MixLogic.Migration.QueueItem_Formula();
		public MixLogic.Migration.QueueItem_AmountOriginalSearch AmountOriginalSearch = new MixLogic.Migration.QueueItem_AmountOriginalSearch();
		public MixLogic.Migration.QueueItem_AmountWasted AmountWasted = new MixLogic.Migration.QueueItem_AmountWasted();

		/// <summary>
		/// Fills this instance from filename, then loads every child from sidecar files next to it.
		/// Example: for C:\mig\QueueItem.tsv with COL_43_GUID "ab-12", the usage search criteria
		/// are read from C:\mig\QueueItem_ab12_UsageSearchCriteria.tsv.
		/// </summary>
		public void Load(string filename)
		{
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(filename);
			// path2 is the full path without its extension, and every sidecar name is built on it.
			string path2 = fileInfo.FullName.Replace(fileInfo.Extension, "");
			
			using (System.IO.StreamReader sr = new System.IO.StreamReader(filename))
			{
				// The first line is read and thrown away as a header row. On an empty file both
				// this read and the loop's read return null, so no row is processed.
				string s = sr.ReadLine();
				// Every remaining line is a data row. Each row overwrites the same fields, so a
				// file with several rows leaves only the last row's values.
				while ((s = sr.ReadLine()) != null)
				{
					// A blank line splits into one empty element and fails the column check below;
					// a tab inside a value adds a column and fails it too.
					string[] array = s.Split('\t');
					if (array.Length == 53)
					{
						COL_00_QueueGUID = array[0];
						COL_01_MixDescription = array[1];
						COL_02_BrandName = array[2];
						COL_03_MixProduct = array[3];
						COL_04_MixProductNumber = array[4];
						COL_05_FinalColorDataSaved = array[5];
						COL_06_BillingType = array[6];
						COL_07_BillingNumber = array[7];
						COL_08_DistributionMethod = array[8];
						COL_09_MixType = array[9];
						COL_10_OriginalMixType = array[10];
						COL_11_MixRegistered = array[11];
						COL_12_RegisterDate = array[12];
						COL_13_MixStatus = array[13];
						COL_14_MixingStage = array[14];
						COL_15_WorkOrder = array[15];
						COL_16_MixNumber = array[16];
						COL_17_ListOrder = array[17];
						COL_18_Message = array[18];
						COL_19_CreatedBy = array[19];
						COL_20_CreationDate = array[20];
						COL_21_MixOwner = array[21];
						COL_22_ColorMixedBy = array[22];
						COL_23_ColorMixedDate = array[23];
						COL_24_RTSMixedBy = array[24];
						COL_25_RTSMixedDate = array[25];
						COL_26_LastMixedDate = array[26];
						COL_27_CanWeight = array[27];
						COL_28_MixLogicCode = array[28];
						COL_29_SprayoutIdLocation = array[29];
						COL_30_SprayoutAvailable = array[30];
						COL_31_TintingAttempts = array[31];
						COL_32_ColorSplits = array[32];
						COL_33_Notes = array[33];
						COL_34_OwnCustomerReference = array[34];
						COL_35_OwnColorDescription = array[35];
						COL_36_OwnColorNumber = array[36];
						COL_37_OwnCreatedDate = array[37];
						COL_38_OwnColorType = array[38];
						COL_39_OwnMixNumber = array[39];
						COL_40_OwnFormulaGUID = array[40];
						COL_41_MixValue = array[41];
						COL_42_SplitFromQueueItemGUID = array[42];
						COL_43_GUID = array[43];
						COL_44_OwnerGUID = array[44];
						COL_45_SpecialUse = array[45];
						COL_46_Active = array[46];
						COL_47_Deleted = array[47];
						COL_48_Name = array[48];
						COL_49_DateCreated = array[49];
						COL_50_DateChanged = array[50];
						COL_51_DateDeleted = array[51];
						COL_52_RecordType = array[52];
					}
					else
					{
						// Rows read before the bad one have already overwritten the fields, so the
						// instance is left partly updated. No child is loaded, because the sidecar
						// calls come after the loop.
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}

					
			}


			// Sidecars are loaded only after the reader is disposed, so the parent file is already
			// closed. If no data row was read, COL_43_GUID is still empty and the path becomes the
			// base plus "__UsageSearchCriteria.tsv". AmountOfFinalColor.Load and Formula.Load open
			// their file with StreamReader, which throws FileNotFoundException when the file is
			// missing.
			UsageSearchCriteria.Load(path2 + "_" + COL_43_GUID.Replace("-","") + "_UsageSearchCriteria.tsv");
			AmountOfFinalColor.Load(path2 + "_" + COL_43_GUID.Replace("-","") + "_AmountOfFinalColor.tsv");
			Usage.Load(path2 + "_" + COL_43_GUID.Replace("-","") + "_Usage.tsv");
			AmountPoured.Load(path2 + "_" + COL_43_GUID.Replace("-","") + "_AmountPoured.tsv");
			Amount.Load(path2 + "_" + COL_43_GUID.Replace("-","") + "_Amount.tsv");
			AmountSprayed.Load(path2 + "_" + COL_43_GUID.Replace("-","") + "_AmountSprayed.tsv");
			AmountLeft.Load(path2 + "_" + COL_43_GUID.Replace("-","") + "_AmountLeft.tsv");
			Brand.Load(path2 + "_" + COL_43_GUID.Replace("-","") + "_Brand.tsv");
			AmountOfPreTintColor.Load(path2 + "_" + COL_43_GUID.Replace("-","") + "_AmountOfPreTintColor.tsv");
			// Formula then loads its own colorant and ratio sidecars, named from this sidecar's
			// path, so names nest deeper, for example C:\mig\QueueItem_ab12_Formula_<formula guid
			// without hyphens>_Ratio.tsv.
			Formula.Load(path2 + "_" + COL_43_GUID.Replace("-","") + "_Formula.tsv");
			AmountOriginalSearch.Load(path2 + "_" + COL_43_GUID.Replace("-","") + "_AmountOriginalSearch.tsv");
			AmountWasted.Load(path2 + "_" + COL_43_GUID.Replace("-","") + "_AmountWasted.tsv");

		}


		/// <summary>
		/// Returns one new QueueItem per data row, in file order, and loads each item's children
		/// before adding it. Any malformed row throws, and the list built so far is discarded.
		/// </summary>
		public static System.Collections.Generic.List<MixLogic.Migration.QueueItem> LoadList(string filename)
		{
			System.Collections.Generic.List<MixLogic.Migration.QueueItem> list = new System.Collections.Generic.List<MixLogic.Migration.QueueItem>();
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(filename);
			string path2 = fileInfo.FullName.Replace(fileInfo.Extension, "");
			
			using (System.IO.StreamReader sr = new System.IO.StreamReader(filename))
			{
				string s = sr.ReadLine();
				while ((s = sr.ReadLine()) != null)
				{
					string[] array = s.Split('\t');
					if (array.Length == 53)
					{
						// A fresh instance is made for each row, so rows do not overwrite each
						// other as they do in Load.
						MixLogic.Migration.QueueItem qMixFormulaCreationWaitingQueueItem = new MixLogic.Migration.QueueItem
						{
							COL_00_QueueGUID = array[0],
							COL_01_MixDescription = array[1],
							COL_02_BrandName = array[2],
							COL_03_MixProduct = array[3],
							COL_04_MixProductNumber = array[4],
							COL_05_FinalColorDataSaved = array[5],
							COL_06_BillingType = array[6],
							COL_07_BillingNumber = array[7],
							COL_08_DistributionMethod = array[8],
							COL_09_MixType = array[9],
							COL_10_OriginalMixType = array[10],
							COL_11_MixRegistered = array[11],
							COL_12_RegisterDate = array[12],
							COL_13_MixStatus = array[13],
							COL_14_MixingStage = array[14],
							COL_15_WorkOrder = array[15],
							COL_16_MixNumber = array[16],
							COL_17_ListOrder = array[17],
							COL_18_Message = array[18],
							COL_19_CreatedBy = array[19],
							COL_20_CreationDate = array[20],
							COL_21_MixOwner = array[21],
							COL_22_ColorMixedBy = array[22],
							COL_23_ColorMixedDate = array[23],
							COL_24_RTSMixedBy = array[24],
							COL_25_RTSMixedDate = array[25],
							COL_26_LastMixedDate = array[26],
							COL_27_CanWeight = array[27],
							COL_28_MixLogicCode = array[28],
							COL_29_SprayoutIdLocation = array[29],
							COL_30_SprayoutAvailable = array[30],
							COL_31_TintingAttempts = array[31],
							COL_32_ColorSplits = array[32],
							COL_33_Notes = array[33],
							COL_34_OwnCustomerReference = array[34],
							COL_35_OwnColorDescription = array[35],
							COL_36_OwnColorNumber = array[36],
							COL_37_OwnCreatedDate = array[37],
							COL_38_OwnColorType = array[38],
							COL_39_OwnMixNumber = array[39],
							COL_40_OwnFormulaGUID = array[40],
							COL_41_MixValue = array[41],
							COL_42_SplitFromQueueItemGUID = array[42],
							COL_43_GUID = array[43],
							COL_44_OwnerGUID = array[44],
							COL_45_SpecialUse = array[45],
							COL_46_Active = array[46],
							COL_47_Deleted = array[47],
							COL_48_Name = array[48],
							COL_49_DateCreated = array[49],
							COL_50_DateChanged = array[50],
							COL_51_DateDeleted = array[51],
							COL_52_RecordType = array[52]
						};


						// Sidecar names here use path2 with every "_lst" replaced by "_". A list
						// file C:\mig\Queue_lstItems.tsv gives the base C:\mig\Queue_Items and,
						// for COL_43_GUID "ab-12", the file
						// C:\mig\Queue_Items_ab12_UsageSearchCriteria.tsv. These loads run once
						// per row while the list file is still open.
						qMixFormulaCreationWaitingQueueItem.UsageSearchCriteria.Load(path2.Replace("_lst","_") + "_" + qMixFormulaCreationWaitingQueueItem.COL_43_GUID.Replace("-","") + "_UsageSearchCriteria.tsv");
						qMixFormulaCreationWaitingQueueItem.AmountOfFinalColor.Load(path2.Replace("_lst","_") + "_" + qMixFormulaCreationWaitingQueueItem.COL_43_GUID.Replace("-","") + "_AmountOfFinalColor.tsv");
						qMixFormulaCreationWaitingQueueItem.Usage.Load(path2.Replace("_lst","_") + "_" + qMixFormulaCreationWaitingQueueItem.COL_43_GUID.Replace("-","") + "_Usage.tsv");
						qMixFormulaCreationWaitingQueueItem.AmountPoured.Load(path2.Replace("_lst","_") + "_" + qMixFormulaCreationWaitingQueueItem.COL_43_GUID.Replace("-","") + "_AmountPoured.tsv");
						qMixFormulaCreationWaitingQueueItem.Amount.Load(path2.Replace("_lst","_") + "_" + qMixFormulaCreationWaitingQueueItem.COL_43_GUID.Replace("-","") + "_Amount.tsv");
						qMixFormulaCreationWaitingQueueItem.AmountSprayed.Load(path2.Replace("_lst","_") + "_" + qMixFormulaCreationWaitingQueueItem.COL_43_GUID.Replace("-","") + "_AmountSprayed.tsv");
						qMixFormulaCreationWaitingQueueItem.AmountLeft.Load(path2.Replace("_lst","_") + "_" + qMixFormulaCreationWaitingQueueItem.COL_43_GUID.Replace("-","") + "_AmountLeft.tsv");
						qMixFormulaCreationWaitingQueueItem.Brand.Load(path2.Replace("_lst","_") + "_" + qMixFormulaCreationWaitingQueueItem.COL_43_GUID.Replace("-","") + "_Brand.tsv");
						qMixFormulaCreationWaitingQueueItem.AmountOfPreTintColor.Load(path2.Replace("_lst","_") + "_" + qMixFormulaCreationWaitingQueueItem.COL_43_GUID.Replace("-","") + "_AmountOfPreTintColor.tsv");
						qMixFormulaCreationWaitingQueueItem.Formula.Load(path2.Replace("_lst","_") + "_" + qMixFormulaCreationWaitingQueueItem.COL_43_GUID.Replace("-","") + "_Formula.tsv");
						qMixFormulaCreationWaitingQueueItem.AmountOriginalSearch.Load(path2.Replace("_lst","_") + "_" + qMixFormulaCreationWaitingQueueItem.COL_43_GUID.Replace("-","") + "_AmountOriginalSearch.tsv");
						qMixFormulaCreationWaitingQueueItem.AmountWasted.Load(path2.Replace("_lst","_") + "_" + qMixFormulaCreationWaitingQueueItem.COL_43_GUID.Replace("-","") + "_AmountWasted.tsv");


						// The item is added only after all twelve sidecars have loaded, so an
						// exception from any of them leaves LoadList and no list is returned.
						list.Add(qMixFormulaCreationWaitingQueueItem);
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}

					
			}


			// A file with only a header, or with no lines at all, yields an empty list.
			return list;
		}



	}
}
