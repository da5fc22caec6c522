/*
 * Reads eleven-column tab-separated rows into objects, each of which also owns a child Measure
 * loaded from a second file. Load fills this instance from the rows and then loads its Measure
 * once, using the GUID column of the last row read to build the child file name. LoadList creates
 * one object per row and loads that row's Measure before adding it, so every child file must load
 * for the list to be returned.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
	public class QueueItem_AmountPoured
	{
		//----------------- Children Start ------------------//
		public QueueItem_AmountPoured_Measure Measure = new QueueItem_AmountPoured_Measure();
		//----------------- Children End ------------------//

		public string COL_00_Units = string.Empty;
		/// <summary>
		/// With its dashes removed, COL_01_GUID also forms part of the child Measure file name.
		/// </summary>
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
		/// Loads this entity from a file.
		/// </summary>
		/// <param name="filename">File to load from.</param>
		public void Load(string filename)
		{
			FileInfo info = new FileInfo(filename);
			// Cutting the extension text from the full path gives the base for the child file
			// name. Every occurrence of that text is removed, not only the last one. For example,
			// /q/items.tsv with GUID ab-12 loads its Measure from /q/items_ab12_Measure.tsv after
			// the reader has been closed.
			string folder = info.FullName.Replace(info.Extension, "");
									
			using (StreamReader reader = new StreamReader(filename))
			{
				string line = reader.ReadLine();
				while ((line = reader.ReadLine()) != null){
					
						string[] parts = line.Split('\t');
						// Ten tabs per row are required; any other count throws before the child
						// Measure is loaded.
						if (parts.Length == 11)
						{
						// Each row overwrites these fields, so the child file is chosen by the
						// GUID of the final row.
						this.COL_00_Units = parts[0];
						this.COL_01_GUID = parts[1];
						this.COL_02_OwnerGUID = parts[2];
						this.COL_03_SpecialUse = parts[3];
						this.COL_04_Active = parts[4];
						this.COL_05_Deleted = parts[5];
						this.COL_06_Name = parts[6];
						this.COL_07_DateCreated = parts[7];
						this.COL_08_DateChanged = parts[8];
						this.COL_09_DateDeleted = parts[9];
						this.COL_10_RecordType = parts[10];
						}
						else
						{
							throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
						}
				}
			}

			//----------------- Children Start ------------------//
			this.Measure.Load(folder + "_" + this.COL_01_GUID.Replace("-", "") + "_Measure.tsv");
			//----------------- Children End ------------------//
		}



		/// <summary>
		/// Loads a list of entities from a file.
		/// </summary>
		/// <param name="filename">File to load from.</param>
		/// <returns>A list of the loaded entities.</returns>
		public static List<QueueItem_AmountPoured> LoadList(string filename)
		{		
			List<QueueItem_AmountPoured> list = new List<QueueItem_AmountPoured>();
			FileInfo info = new FileInfo(filename);
			// LoadList first replaces _lst with _ in the base. So /q/items_lst.tsv with GUID ab-12
			// loads /q/items__ab12_Measure.tsv, with a double underscore and one child file per
			// row.
			string folder = info.FullName.Replace(info.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				string line = reader.ReadLine();
				while ((line = reader.ReadLine()) != null){
					
					string[] parts = line.Split('\t');
					if (parts.Length == 11){
						// The child load comes after this initializer because its file name needs
						// the GUID just parsed.
						QueueItem_AmountPoured item = new QueueItem_AmountPoured{								
										COL_00_Units = parts[0],
										COL_01_GUID = parts[1],
										COL_02_OwnerGUID = parts[2],
										COL_03_SpecialUse = parts[3],
										COL_04_Active = parts[4],
										COL_05_Deleted = parts[5],
										COL_06_Name = parts[6],
										COL_07_DateCreated = parts[7],
										COL_08_DateChanged = parts[8],
										COL_09_DateDeleted = parts[9],
										COL_10_RecordType = parts[10],

						};

						//----------------- Children Start ------------------//
						item.Measure.Load(folder.Replace("_lst","_") + "_" + item.COL_01_GUID.Replace("-", "") + "_Measure.tsv");
						//----------------- Children End ------------------//

						list.Add(item);
					}
					else{
						// A failure here, or in any row's child load, drops the whole list.
						throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
					}
				}
			}
			// Items are returned in file order, each with its Measure already loaded.
			return list;
		}
	
	}

}
