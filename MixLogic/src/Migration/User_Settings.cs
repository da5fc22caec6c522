/*
 * Reads a tab-separated file of twenty-one-column rows, whose columns are named for password
 * requirements, roles and a solids default, and keeps every column as a raw string. It also loads
 * two child objects, MixUnitOfMeasure and Language, from companion files. Load fills this instance
 * from the rows, closes the file and then loads both children. LoadList creates one object per row
 * and loads both children for each before adding it. The companion file names come from the parent
 * path alone, not from any column, so in LoadList every item reads the same two child files.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
	public class User_Settings
	{
		//----------------- Children Start ------------------//
		public User_Settings_MixUnitOfMeasure MixUnitOfMeasure = new User_Settings_MixUnitOfMeasure();
		/// <summary>
		/// Both children are created together with the object, so Load and LoadList can call their
		/// Load directly.
		/// </summary>
		public User_Settings_Language Language = new User_Settings_Language();
		//----------------- Children End ------------------//

		public string COL_00_RequireUserPasswordAtLogin = string.Empty;
		public string COL_01_RequireUserPasswordAtMixing = string.Empty;
		public string COL_02_ColorOnlyAmountPreference = string.Empty;
		public string COL_03_RoleManageUsers = string.Empty;
		public string COL_04_RoleManageDevices = string.Empty;
		public string COL_05_RoleManageShopPreferences = string.Empty;
		public string COL_06_RoleChangeMixOwner = string.Empty;
		public string COL_07_RoleCreateReports = string.Empty;
		public string COL_08_RoleOrganizeRatioFavorites = string.Empty;
		public string COL_09_RoleManuallyRegisterMixUsage = string.Empty;
		public string COL_10_RoleDeleteOwnColors = string.Empty;
		public string COL_11_RoleQueueMixes = string.Empty;
		public string COL_12_RoleStartMix = string.Empty;
		public string COL_13_RoleRegisterMixUsage = string.Empty;
		public string COL_14_RoleManageWorkOrders = string.Empty;
		public string COL_15_RoleManageColorDocumentation = string.Empty;
		public string COL_16_RoleCreateColorStockMixes = string.Empty;
		public string COL_17_RoleManageInventory = string.Empty;
		public string COL_18_RoleCreateWorkOrders = string.Empty;
		public string COL_19_RoleChangeWorkOrderAssignment = string.Empty;
		/// <summary>
		/// COL_20_SolidsDefault is the last of the twenty-one columns and is read from index 20.
		/// </summary>
		public string COL_20_SolidsDefault = string.Empty;


		/// <summary>
		/// Loads this entity from a file.
		/// </summary>
		/// <param name="filename">File to load from.</param>
		public void Load(string filename)
		{
			FileInfo info = new FileInfo(filename);
			// The base path without its extension is reused for both child file names. For
			// /s/settings.tsv, the children are /s/settings__MixUnitOfMeasure.tsv and
			// /s/settings__Language.tsv.
			string folder = info.FullName.Replace(info.Extension, "");
									
			using (StreamReader reader = new StreamReader(filename))
			{
				// The first line is skipped before any rows are parsed.
				string line = reader.ReadLine();
				while ((line = reader.ReadLine()) != null){
					
						string[] parts = line.Split('\t');
						// Each row needs exactly twenty tabs; a blank line or a row missing one
						// column throws.
						if (parts.Length == 21)
						{
						// Later rows overwrite earlier ones, so only the values of the last row
						// remain in this instance.
						this.COL_00_RequireUserPasswordAtLogin = parts[0];
						this.COL_01_RequireUserPasswordAtMixing = parts[1];
						this.COL_02_ColorOnlyAmountPreference = parts[2];
						this.COL_03_RoleManageUsers = parts[3];
						this.COL_04_RoleManageDevices = parts[4];
						this.COL_05_RoleManageShopPreferences = parts[5];
						this.COL_06_RoleChangeMixOwner = parts[6];
						this.COL_07_RoleCreateReports = parts[7];
						this.COL_08_RoleOrganizeRatioFavorites = parts[8];
						this.COL_09_RoleManuallyRegisterMixUsage = parts[9];
						this.COL_10_RoleDeleteOwnColors = parts[10];
						this.COL_11_RoleQueueMixes = parts[11];
						this.COL_12_RoleStartMix = parts[12];
						this.COL_13_RoleRegisterMixUsage = parts[13];
						this.COL_14_RoleManageWorkOrders = parts[14];
						this.COL_15_RoleManageColorDocumentation = parts[15];
						this.COL_16_RoleCreateColorStockMixes = parts[16];
						this.COL_17_RoleManageInventory = parts[17];
						this.COL_18_RoleCreateWorkOrders = parts[18];
						this.COL_19_RoleChangeWorkOrderAssignment = parts[19];
						this.COL_20_SolidsDefault = parts[20];
						}
						else
						{
							// When this throws, the child loads after the loop are never reached.
							throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
						}
				}
			}

			//----------------- Children Start ------------------//
			this.MixUnitOfMeasure.Load(folder + "__MixUnitOfMeasure.tsv");
			// MixUnitOfMeasure is loaded first; if its load throws, Language is left as it was
			// created.
			this.Language.Load(folder + "__Language.tsv");
			//----------------- Children End ------------------//
		}



		/// <summary>
		/// Loads a list of entities from a file.
		/// </summary>
		/// <param name="filename">File to load from.</param>
		/// <returns>A list of the loaded entities.</returns>
		public static List<User_Settings> LoadList(string filename)
		{		
			List<User_Settings> list = new List<User_Settings>();
			FileInfo info = new FileInfo(filename);
			// Because LoadList replaces _lst with _, /s/settings_lst.tsv maps to
			// /s/settings__MixUnitOfMeasure.tsv, which is the same name Load derives from
			// /s/settings.tsv.
			string folder = info.FullName.Replace(info.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				string line = reader.ReadLine();
				while ((line = reader.ReadLine()) != null){
					
					string[] parts = line.Split('\t');
					if (parts.Length == 21){
						// Each row becomes its own object with its own child instances, even
						// though those children are read from the same files.
						User_Settings item = new User_Settings{								
										COL_00_RequireUserPasswordAtLogin = parts[0],
										COL_01_RequireUserPasswordAtMixing = parts[1],
										COL_02_ColorOnlyAmountPreference = parts[2],
										COL_03_RoleManageUsers = parts[3],
										COL_04_RoleManageDevices = parts[4],
										COL_05_RoleManageShopPreferences = parts[5],
										COL_06_RoleChangeMixOwner = parts[6],
										COL_07_RoleCreateReports = parts[7],
										COL_08_RoleOrganizeRatioFavorites = parts[8],
										COL_09_RoleManuallyRegisterMixUsage = parts[9],
										COL_10_RoleDeleteOwnColors = parts[10],
										COL_11_RoleQueueMixes = parts[11],
										COL_12_RoleStartMix = parts[12],
										COL_13_RoleRegisterMixUsage = parts[13],
										COL_14_RoleManageWorkOrders = parts[14],
										COL_15_RoleManageColorDocumentation = parts[15],
										COL_16_RoleCreateColorStockMixes = parts[16],
										COL_17_RoleManageInventory = parts[17],
										COL_18_RoleCreateWorkOrders = parts[18],
										COL_19_RoleChangeWorkOrderAssignment = parts[19],
										COL_20_SolidsDefault = parts[20],

						};

						//----------------- Children Start ------------------//
						item.MixUnitOfMeasure.Load(folder.Replace("_lst","_") + "_MixUnitOfMeasure.tsv");
						// Language follows MixUnitOfMeasure for every row, so a file with n data
						// rows reads each child file n times.
						item.Language.Load(folder.Replace("_lst","_") + "_Language.tsv");
						//----------------- Children End ------------------//

						list.Add(item);
					}
					else{
						// Throwing here or from a child load abandons the list built so far.
						throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
					}
				}
			}
			// Items come back in file order, without the skipped first line.
			return list;
		}
	
	}

}
