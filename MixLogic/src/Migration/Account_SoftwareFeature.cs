/*
 * Reads a tab-separated file whose rows have two columns into objects that keep both columns as
 * raw strings. Load fills the current instance and the static LoadList builds one new instance per
 * row. Both skip the first line and throw when a row does not split into exactly two fields.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
	public class Account_SoftwareFeature { 

		public string COL_00_RTSForColor = string.Empty;
		public string COL_01_RTSForProduct = string.Empty;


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
				// The first line is read and dropped, so data starts on the second line; an empty
				// file leaves both fields as they were.
				string line = reader.ReadLine();
				while ((line = reader.ReadLine()) != null){
					
						string[] parts = line.Split('\t');
						// A row like "x\ty" gives two parts. A blank line gives one part and a
						// trailing tab gives three, so both of those throw.
						if (parts.Length == 2)
						{
						// Each row overwrites both fields, so after the loop they hold the values
						// of the last row.
						this.COL_00_RTSForColor = parts[0];
						this.COL_01_RTSForProduct = parts[1];
						}
						else
						{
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
		public static List<Account_SoftwareFeature> LoadList(string filename)
		{		
			List<Account_SoftwareFeature> list = new List<Account_SoftwareFeature>();
			FileInfo info = new FileInfo(filename);
			string folder = info.FullName.Replace(info.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				string line = reader.ReadLine();
				while ((line = reader.ReadLine()) != null){
					
					string[] parts = line.Split('\t');
					if (parts.Length == 2){
						Account_SoftwareFeature item = new Account_SoftwareFeature{								
										COL_00_RTSForColor = parts[0],
										COL_01_RTSForProduct = parts[1],

						};

						list.Add(item);
					}
					else{
						// Rows parsed before this one are lost, because the list is only returned
						// after the whole file has been read.
						throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
					}
				}
			}
			return list;
		}
	
	}

}
