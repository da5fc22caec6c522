/*
 * Manages a per-machine software subscription made of a numeric system id, an expiration date and
 * a check-digit key that encodes the type, the seats and the expiry days multiplied by the id.
 * LoadSubscriptionInfo builds the record from the encrypted subscription file, the system id file,
 * legacy registry or config data and an optional remote standing check, then saves it through
 * SaveSubscriptionInfo. The constructor loads that record and turns it into a status.
 * GenerateSubscriptionKey and EncodeSubscriptionKey write keys that DecodeSubscriptionKey reads
 * back. Loading writes the subscription, system id and migration files, and it sets the shared
 * trial flag in SubscriptionInformation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SoftwareSubscription
{
    public class Subscription
    {
        /// <summary>
        /// Gates GetOldLiteSystemId; when false, the lite-version settings folder is never read.
        /// </summary>
        public static bool CheckForOldPaintXpertLiteID = true;

        /// <summary>
        /// Set only by the constructor; read through SubscriptionStatus and IsAFatalErrorPresent.
        /// </summary>
        private eSubscriptionStatus subscriptionStatus;
        /// <summary>
        /// Copied from the decoded key in the constructor; it keeps its default when decoding
        /// throws.
        /// </summary>
        private eSubscriptionType subscriptionType;

        /// <summary>
        /// Builds a key in a 17-digit layout: a type digit (1 for trial, 5 otherwise), 15 digits
        /// holding the days since the base date times the system id, and one check digit. The last
        /// nine digits are moved to the front and the number is written as uppercase hex.
        /// DecodeSubscriptionKey reverses these steps. Any exception, such as a non-numeric
        /// sSystemId, returns the fixed fallback string instead.
        /// </summary>
        public static string GenerateSubscriptionKey(string sSystemId, DateTime endDate, bool isTrial)
        {
            string retVal;
            try
            {
                int systemLength = 15;
                int totalLength = 17;

                string trial = "1";
                string not_trial = "5";

                DateTime dt = new DateTime(1900, 1, 1);
                TimeSpan ts = endDate.Subtract(dt);
                // The product is computed as a long and converted to text through double; for
                // example, 45000 days times id 123456789 gives 5555555505000.
                string sTotal = Convert.ToString((double)(ts.Days * Convert.ToInt64(sSystemId)));

                // Left-pads to 15 digits, so 5555555505000 becomes 005555555505000; a longer
                // product is left as it is and lengthens the key.
                if (sTotal.Length < systemLength)
                    while (sTotal.Length < systemLength)
                    {
                        sTotal = sTotal.PadLeft(systemLength, '0');
                    }

                string sKey;
                if (isTrial)
                    sKey = trial;
                else
                    sKey = not_trial;

                // With the example values and a non-trial key, this gives the 16 digits
                // 5005555555505000.
                sKey = string.Format("{0}{1}", sKey, sTotal);

                // Check digit: the digits at even positions are summed and tripled, the digits at
                // odd positions are added, and the check is what rounds the total up to a multiple
                // of ten. For 5005555555505000 the even sum is 30, tripled to 90, the odd sum is
                // 20, the total is 110, and the check is 0.
                int num = 0;
                for (int x = 0; x < sKey.Length; x += 2)
                    num += Convert.ToInt32(sKey.Substring(x, 1));

                int num1 = num * 3;

                int num2 = 0;
                for (int x = 1; x <= sKey.Length; x += 2)
                    num2 += Convert.ToInt32(sKey.Substring(x, 1));

                int total = num1 + num2;

                // A total ending in 0 would give 10, which is mapped to 0 so the check stays one
                // digit; a total of 117 gives 3.
                int check = 10 - (total % 10);
                if (check == 10)
                    check = 0;

                // Appends one copy of the check digit when sKey has 16 characters; a longer sKey
                // gets none.
                string sRegistrationCode = sKey.PadRight(totalLength, Convert.ToChar(Convert.ToString(check)));

                // Rotates so the last nine digits come first: 50055555555050000 becomes
                // 55505000050055555, which is parsed as a long and formatted as hex.
                long lngReg = Convert.ToInt64(string.Format("{0}{1}", sRegistrationCode.Substring(8), sRegistrationCode.Substring(0, 8)));
                retVal = lngReg.ToString("X");
			}
			catch
			{
				retVal = "0000000000000";
			}
            return retVal;
        }

        /// <summary>
        /// Replaces the stored record with a fresh three-month subscription for the stored id and
        /// saves it. With the default true this happens on every call; with false it happens only
        /// when the stored key is not blank, and otherwise the loaded record is returned. A new
        /// Subscription is built only to read its type, which runs a second load with its file
        /// writes and optional server check, and a trial key stays a trial key.
        /// </summary>
        public static SubscriptionInfo ExtendSubscription(bool IgnoreSubscriptionKey = true)
        {
            SubscriptionInfo si = LoadSubscriptionInfo();
            if (IgnoreSubscriptionKey || (!IgnoreSubscriptionKey && si.SubscriptionKey.Trim() != ""))
            {
                Subscription s = new Subscription();
                si = CreateGoodSubscription(si.SystemId, s.SubscriptionType == eSubscriptionType.Trial);
                SaveSubscriptionInfo(si);
            }
            return si;
        }
        /// <summary>
        /// Builds an unsaved record that expires three months from local now, with a generated key
        /// whose type digit is trial when IsLiteVersion is true. A zero SystemId is replaced by the
        /// whole seconds elapsed since a fixed start date (UTC ticks divided by ten million), so
        /// one day after that date the id is 86400.
        /// </summary>
        private static SubscriptionInfo CreateGoodSubscription(long SystemId, bool IsLiteVersion)
        {
            long divideBy = 10000000;
            if (SystemId == 0)
            {
                DateTime start = new DateTime(2015, 1, 1);
                SystemId = DateTime.UtcNow.Ticks / divideBy - start.Ticks / divideBy;
            }
            DateTime expireDate = DateTime.Now.AddMonths(3);
            return new SubscriptionInfo
            {
                SystemId = SystemId,
                ExpirationDate = expireDate,
                LastAccessDate = DateTime.UtcNow,
                RemindLater = false,
                NumberSeats = 0,
                SubscriptionKey = GenerateSubscriptionKey(SystemId.ToString(), expireDate, IsLiteVersion)
            };
        }

        /// <summary>
        /// Uses the same seconds-based id as CreateGoodSubscription, so calls made a second apart
        /// get different ids.
        /// </summary>
        private static SubscriptionInfo CreateOutOfDateSubscription()
        {
            long divideBy = 10000000;
            return CreateOutOfDateSubscription(DateTime.UtcNow.Ticks / divideBy - new DateTime(2015, 1, 1).Ticks / divideBy);
        }

        /// <summary>
        /// An ExpirationDate of DateTime.MinValue is earlier than any current time, so the
        /// constructor's date checks treat this record as expired.
        /// </summary>
        private static SubscriptionInfo CreateOutOfDateSubscription(long SystemId)
        {
            return new SubscriptionInfo
            {
                SystemId = SystemId,
                ExpirationDate = DateTime.MinValue,
                LastAccessDate = DateTime.UtcNow,
                RemindLater = false,
                NumberSeats = 0,
                SubscriptionKey = string.Empty
            };
        }

		/// <summary>
		/// Record that SaveSubscriptionInfo stores as one tab-separated line in this field order
		/// and that LoadSubscriptionInfo parses back.
		/// </summary>
		public class SubscriptionInfo
		{
			public long SystemId { get; set; }
			public DateTime ExpirationDate { get; set; }
			public DateTime LastAccessDate { get; set; }
			public bool RemindLater { get; set; }
			public int NumberSeats { get; set; }
			public string SubscriptionKey { get; set; }
		}

		/// <summary>
		/// XORs every byte of the UTF-16 encoding with a fixed mask and Base64-encodes the result;
		/// GetOldSystemId uses it to form the registry value names it reads.
		/// </summary>
		private static string Scramble(string normal)
		{
			byte[] encApp = Encoding.Unicode.GetBytes(normal);
			for (int i = 0; i < encApp.Length; i++)
				encApp[i] = (byte)(encApp[i] ^ 0xC0);
			return Convert.ToBase64String(encApp);
		}

		/// <summary>
		/// Reverses Scramble; input that is not valid Base64 gives an empty string instead of an
		/// exception.
		/// </summary>
		private string UnScramble(string scrambled)
		{
			try
			{
				byte[] app = Convert.FromBase64String(scrambled);
				for (int i = 0; i < app.Length; i++)
					app[i] = (byte)(app[i] ^ 0xC0);
				return Encoding.Unicode.GetString(app);
			}
			catch (Exception)
			{
			}
			return "";
		}

		/// <summary>
		/// Turns a GUID string into a nine-digit system id with the same byte folding that
		/// GetOldSystemId uses.
		/// </summary>
		private class SystemIdWrapper
		{
			private string mGUID = String.Empty;

			public string GUID
			{
				get { return mGUID; }
			}

			/// <summary>
			/// Packs GUID bytes 0, 2, 4 and 6 into an int and folds the result into
			/// 111111111..999999999. Bytes 01 02 03 04 give 16909060, which is raised once to
			/// 128020171. A first byte of 128 or more gives a negative int, which the first loop
			/// lifts. 0x7F000000 (2130706432) is lowered three times to 630706435.
			/// </summary>
			public int SystemId
			{
				get
				{
					Guid g = new Guid(mGUID);
					byte[] b = g.ToByteArray();
					int first = b[0];
					int second = b[2];
					int third = b[4];
					int fourth = b[6];

					int AllBytes = (first << 24) + (second << 16) + (third << 8) + fourth;
					while (AllBytes < 111111111) AllBytes += 111111111;
					while (AllBytes > 999999999) AllBytes -= 499999999;

					return AllBytes;
				}
			}

			/// <summary>
			/// An empty string is replaced by a new random GUID. For a malformed string, the Guid
			/// constructor in the SystemId getter throws a FormatException, which reaches the
			/// caller.
			/// </summary>
			public SystemIdWrapper(string guid)
			{
				if (guid.Length == 0)
					guid = Guid.NewGuid().ToString();
				mGUID = guid;
				// Generate System ID to test for validity
				int SystemId = this.SystemId;

				if (mGUID != guid)
				{
					throw(new Exception("Invalid guid"));
				}
			}
		}

		/// <summary>
		/// Finds the newest directory, by creation time, matching the application pattern under
		/// local application data, then the newest subdirectory inside it, and reads user.config
		/// there. Returns the id derived from the first setting named SystemGuid. Returns null when
		/// the flag is off, when any level is missing, when no such setting exists, or when any
		/// step throws.
		/// </summary>
		private static long? GetOldLiteSystemId()
		{
			if (!CheckForOldPaintXpertLiteID)
			{
				return null;
			}
			try
			{
				DirectoryInfo XpertLiteConfigDirectory = new DirectoryInfo(String.Format("{0}\\PaintXpert_Lite\\", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)));
				if (XpertLiteConfigDirectory.Exists)
				{
					// Get the most recent Xpert.exe directory
					DirectoryInfo MostRecentApplicationDirectory = null;
					foreach (DirectoryInfo D in XpertLiteConfigDirectory.GetDirectories("Xpert.exe*"))
					{
						if (MostRecentApplicationDirectory == null || D.CreationTime > MostRecentApplicationDirectory.CreationTime)
							MostRecentApplicationDirectory = D;
					}
					// Dig one more level deeper
					DirectoryInfo MostRecent3DigitXDirectory = null;
					if (MostRecentApplicationDirectory != null)
					{
						foreach (DirectoryInfo D in MostRecentApplicationDirectory.GetDirectories())
						{
							if (MostRecent3DigitXDirectory == null || D.CreationTime > MostRecent3DigitXDirectory.CreationTime)
								MostRecent3DigitXDirectory = D;
						}
					}
					if (MostRecent3DigitXDirectory != null)
					{
						FileInfo UserConfigFile = new FileInfo(String.Format("{0}\\{1}", MostRecent3DigitXDirectory.FullName, "user.config"));
						if (UserConfigFile.Exists)
						{
							// Load the user.config XML file and get all settings
							var Classes = System.Xml.Linq.XDocument.Load(UserConfigFile.FullName)
								// Get the Xpert.Properties.Settings node
								.Descendants(System.Xml.Linq.XName.Get("Xpert.Properties.Settings"))
								// For each found node (should only be one), get all descendents named "setting"
								.SelectMany(ConfigurationNode => ConfigurationNode.Descendants(System.Xml.Linq.XName.Get("setting"))
								// Once you have all settings, select new type String created from the name attribute and value, then assign to Classes variable
								, (ConfigurationNode, SettingsNode) => SettingsNode.Attribute("name").Value + "\t" + SettingsNode.Value)
								.ToList();
							// Each entry is a name, a tab and a value; an entry whose value itself
							// contains a tab splits into more than two parts and is skipped.
							foreach (string Current in Classes)
							{
								string[] splits = Current.Split(new char[] { '\t' });
								if (splits.Length == 2)
								{
									// The setting name is matched case-insensitively.
									if (!string.IsNullOrEmpty(splits[0]) && string.Compare(splits[0], "SystemGuid", true) == 0)
									{
										SystemIdWrapper siw = new SystemIdWrapper(splits[1].Trim());
										return siw.SystemId;
									}
								}
							}
						}
					}
				}
			}
			catch
			{
				//Do nothing: malformed user config file
			}
			return null;
		}

		/// <summary>
		/// Reads legacy data from a HKEY_LOCAL_MACHINE subkey whose value names pass through
		/// Scramble and whose values are Base64 UTF-16 text. Along the way it writes the
		/// workstation id and the raw account id to migration files. The finally block rewrites the
		/// migration status file on each exit, including the early null return, so the file reads
		/// None unless the subscription code had four parts.
		/// </summary>
		private static long? GetOldSystemId()
		{
			ApplicationIntegration.DataMigration.MigrationStatus mStatus = ApplicationIntegration.DataMigration.MigrationStatus.None;
			string migrationStatus = mStatus.ToString();
			try
			{
				if (!SubscriptionInformation.SearchForOldSystemId)
				{
					return null;
				}
				/* Step 1, connect to the local machine */
				Microsoft.Win32.RegistryKey HKLM = Microsoft.Win32.Registry.LocalMachine;
				// CreateSubKey below needs write access to the machine hive; when that is refused
				// the call throws and the method returns null.
				Microsoft.Win32.RegistryKey OpenKey = null;
				string keyname = @"Software\MixLogicConfig_1";
				/* Step 2, create or open a sub key called Software\MixLogicConfig_1. */
				// with the use of CreateSubKey, it will create the reg key if it doesn't exist, or open it if it does
				// Opens a new or existing subkey with write access.
				OpenKey = HKLM.CreateSubKey(keyname);
				/* Step 3, read the String value called SubscriptionCode
				* holding the subscription code info. */
				byte[] app = Convert.FromBase64String(OpenKey.GetValue(Scramble("SubscriptionCode")).ToString());
				// If the value is absent, GetValue returns null and the ToString above throws,
				// which ends in the null return. With exactly four parts, a third part of "ol" in
				// any case gives Copy and anything else gives NoCopy; any other part count leaves
				// None.
				String[] enc = Encoding.Unicode.GetString(app).Split('*');
				if (enc.Length == 4)
				{
					if (string.Compare(enc[2], "ol", true) == 0)
						mStatus = ApplicationIntegration.DataMigration.MigrationStatus.Copy;
					else
						mStatus = ApplicationIntegration.DataMigration.MigrationStatus.NoCopy;
					migrationStatus = mStatus.ToString();
				}

				//get the work station id value from the registry
				app = Convert.FromBase64String(OpenKey.GetValue(Scramble("WorkStationId")).ToString());
				string workstationid = Encoding.Unicode.GetString(app);
				// Overwrites the workstation id migration file with the decoded text.
				using (StreamWriter sw = new StreamWriter(ConfigurationSettings.FilesAndFolders.Settings_Migration_WorkStationIdFile, false))
					sw.WriteLine(workstationid);

				//old RegisterID, new SystemID
				Object objSystemId = OpenKey.GetValue(Scramble("SystemId"));
				// The key is closed only after all three values have been read.
				OpenKey.Close();
				HKLM.Close();
				// No id value means there is no legacy id; the finally block still records the
				// status.
				if (objSystemId == null)
				{
					return null;
				}

				app = Convert.FromBase64String(objSystemId.ToString());
				string s = Encoding.Unicode.GetString(app);
				// The raw account id text is written before it is parsed, so it is kept even if it
				// is not a valid GUID.
				using (StreamWriter sw = new StreamWriter(ConfigurationSettings.FilesAndFolders.Settings_Migration_AccountLoginFile, false))
					sw.WriteLine(s);

				//Account ID
				String sSystemId = s;

				//get the Reg ID value from the registry data
				Guid makeGuid = new Guid(sSystemId);

				//first three bytes becomes first shrunk number
				app = makeGuid.ToByteArray();
				// Same folding as SystemIdWrapper.SystemId; the shift sum is computed as an int
				// before it is widened to Int64, so a first byte of 128 or more still starts
				// negative.
				int first = app[0];
				//skip byte 1
				int second = app[2];
				//skip byte 3
				int third = app[4];
				//skip byte 5
				int fourth = app[6];
				//rest of bytes skipped

				Int64 AllBytes = (first << 24) + (second << 16) + (third << 8) + fourth;
				while (AllBytes < 111111111)
					AllBytes += 111111111;
				while (AllBytes > 999999999)
					AllBytes -= 499999999;
				return AllBytes;
			}
			catch (Exception)
			{
				// if null is returned for either of those values, no shrunk key data
				// is available on this system
				return null;
			}
			finally
			{
				// Runs on every exit path, so each call rewrites the status file with the last
				// status reached.
				using (StreamWriter sw = new StreamWriter(ConfigurationSettings.FilesAndFolders.Settings_MigrationStatusFile, false))
					sw.WriteLine(migrationStatus);
			}
		}

		/// <summary>
		/// Load the latest subscription info from disk
		/// </summary>
		/// <returns></returns>
		public static SubscriptionInfo LoadSubscriptionInfo()
		{
			// Create a subscription that should be unavailable
			// Note that CreateOutOfDateSubscription forces the SystemId to be valid
			// based on the Assembly running date and time
			SubscriptionInfo appSubscription = CreateOutOfDateSubscription();

			// Currently, if the subscription file does not exist, we set the trial expiration date
			//  the current date of execution.
			//  If the file does exist and there is no system id, then the expiration date will be invalid
			FileInfo subFile = new FileInfo(ConfigurationSettings.FilesAndFolders.SubscriptionFileName);
			// Only a run without a subscription file looks for a legacy id, first in the registry
			// and then in the lite config; a lite id produces a trial-type key.
			if (!subFile.Exists)
			{
				//first chance to find an old SystemId in the registry or in the lite version's user.config
				bool IsLiteVersion = false;
				long? lastId = GetOldSystemId();
				// A registry id of zero counts as missing, so the lite lookup runs.
				if (!lastId.HasValue || (lastId.HasValue && lastId.Value == 0))
				{
					lastId = GetOldLiteSystemId();
					if (lastId.HasValue)
						IsLiteVersion = true;
				}
				if (lastId.HasValue && lastId.Value > 0)
				{
					appSubscription = CreateGoodSubscription(lastId.Value, IsLiteVersion);
				}
				else
				{
					// With no legacy id the status is set to None, overwriting whatever
					// GetOldSystemId wrote.
					using (StreamWriter sw = new StreamWriter(ConfigurationSettings.FilesAndFolders.Settings_MigrationStatusFile, false))
						sw.WriteLine(ApplicationIntegration.DataMigration.MigrationStatus.None.ToString());
				}
			}
			//appSubscription may not be null by this time, but may not be saved to disk!

			//This will force New SystemId migration checks
			long sysMachineId = appSubscription.SystemId;
			// An existing system id file decides the id; when the file is absent, the current id
			// is written to create it.
			if (File.Exists(ConfigurationSettings.FilesAndFolders.SystemIdFileName))
			{
				string test = sysMachineId.ToString();
				string fileMachineId = null;
				using (StreamReader SR = new StreamReader(ConfigurationSettings.FilesAndFolders.SystemIdFileName))
				{
					fileMachineId = SR.ReadLine();
				}

				// The first line is valid only if it is non-empty and every trimmed character is
				// numeric, so " 123 " passes and "12a" does not. char.IsNumber also accepts
				// non-ASCII numerals, which TryParse then rejects, leaving the record unchanged.
				bool IsValid = false;
				if (!string.IsNullOrEmpty(fileMachineId))
				{
					IsValid = true;
					string test2 = fileMachineId.Trim();
					for (int x = 0; x < test2.Length; x++)
					{
						if (!char.IsNumber(test2[x]))
						{
							IsValid = false;
							break;
						}
					}
				}

				// A valid id replaces the whole record with an out-of-date one for that id,
				// dropping any good record built from legacy data; the subscription file, if
				// present, can refill the other fields below.
				if (IsValid)
				{
					//try to parse
					if (long.TryParse(fileMachineId.Trim(), out sysMachineId))
					{
						//then recreate it
						appSubscription = CreateOutOfDateSubscription(sysMachineId);
					}
				}
				else
				{
					// An invalid file is kept as a .corrupt copy and removed; the record keeps its
					// id, and the next load writes the file again.
					File.Copy(ConfigurationSettings.FilesAndFolders.SystemIdFileName, string.Format("{0}.corrupt", ConfigurationSettings.FilesAndFolders.SystemIdFileName), true);
					File.Delete(ConfigurationSettings.FilesAndFolders.SystemIdFileName);
				}
			}
			else
			{
				// Writes the id with no newline; ReadLine on the next load still returns it.
				using (StreamWriter sw = new StreamWriter(ConfigurationSettings.FilesAndFolders.SystemIdFileName))
					sw.Write(appSubscription.SystemId);
			}

			//Rig the subscription
			if (subFile.Exists)
			{
				// FileInfo caches Exists from its first use, so this branch follows the state seen
				// at the start of the method. Decrypting and parsing run inside the
				// SoftwareCulture scope, the same scope SaveSubscriptionInfo formats the dates
				// under.
				using (new Internationalization.SoftwareCulture())
				{
					// Set to true only after a trial decrypt succeeds; the parse below runs only
					// then.
					bool IsLoadSubscriptionCorrupted = false;
					try
					{
						using (StringReader sr = new StringReader(EncryptAssist.Utility.DecryptFile(subFile.FullName, EncryptAssist.Utility.StandardSaltKeyPerComputer)))
						{
							IsLoadSubscriptionCorrupted = true;
						}
					}
					catch (FormatException)
					{
						// A FormatException from decrypting moves the file aside as .corrupt and
						// keeps the default record; other exceptions pass to the caller.
						FileInfo corrupted = new FileInfo(subFile.FullName);
						corrupted.CopyTo(string.Format("{0}.corrupt", subFile.FullName), true);
						corrupted.Delete();
						//using the default appSubscription as it has already been assigned with default settings.
					}

					if (IsLoadSubscriptionCorrupted)
					{
						// Decrypts a second time and parses only the first line.
						using (StringReader sr = new StringReader(EncryptAssist.Utility.DecryptFile(subFile.FullName, EncryptAssist.Utility.StandardSaltKeyPerComputer)))
						{
							string line = sr.ReadLine();
							string[] parts = line.Split('\t');

							// validate that we have the correct number of parts
							if (parts.Length == 6)
							{
								// Every field except the key must parse, or the whole line is
								// ignored. The id is parsed as Int32, so a larger stored id leaves
								// the record unchanged. An empty key field keeps the key already
								// in the record.
								int? systemId = null;
								DateTime? expirationDate = null;
								DateTime? lastAccessDate = null;
								bool? remindLater = null;
								int? numberSeats = null;
								string subscriptionKey = null;
								DateTime TempDateTime = DateTime.UtcNow;
								int TempInt = 0;
								if (Int32.TryParse(parts[0], out TempInt))
								{
									systemId = TempInt;
								}
								if (DateTime.TryParse(parts[1], out TempDateTime))
								{
									expirationDate = TempDateTime;
								}
								if (DateTime.TryParse(parts[2], out TempDateTime))
								{
									lastAccessDate = TempDateTime;
								}
								bool TempBool;
								if (bool.TryParse(parts[3], out TempBool))
								{
									remindLater = TempBool;
								}
								if (Int32.TryParse(parts[4], out TempInt))
								{
									numberSeats = TempInt;
								}
								subscriptionKey = parts[5].Length == 0 ? "" : parts[5];

								// assign appSubscription to these parsed versions if they were not null
								if (systemId.HasValue && expirationDate.HasValue && lastAccessDate.HasValue && remindLater.HasValue && numberSeats.HasValue)
								{
									appSubscription.SystemId = systemId.Value;
									appSubscription.ExpirationDate = expirationDate.Value;
									appSubscription.LastAccessDate = lastAccessDate.Value;
									appSubscription.RemindLater = remindLater.Value;
									appSubscription.NumberSeats = numberSeats.Value;
									if (subscriptionKey.Length > 0)
										appSubscription.SubscriptionKey = subscriptionKey;
								}
							}
						}
					}
				}
			}

			//Save the subscription
			SaveSubscriptionInfo(appSubscription);

			//Check if we are to process the software as a trial version:
			//decoding the subscription key should not fail as we cannot take the subscription override key option into account here.
			try
			{
				// The record is already saved at this point. Only a key that decodes changes
				// IsTrialVersion: trial sets it true, while Normal or Unknown set it false. A
				// failed or throwing decode keeps the earlier value, which starts as true.
				DateTime ProductDate;
				int ProductSeats;
				eSubscriptionType SubType;
				if (SoftwareSubscription.Subscription.DecodeSubscriptionKey(appSubscription.SubscriptionKey, appSubscription.SystemId, out ProductDate, out ProductSeats, out SubType))
				{
					if (SubType == eSubscriptionType.Trial)
					{
						SubscriptionInformation.IsTrialVersion = true;
					}
					else
					{
						SubscriptionInformation.IsTrialVersion = false;
					}
				}
			}
			catch (Exception)
			{
			}

			//If this application should check the admin server for subscription status
			if (SubscriptionInformation.CheckAdminLogicForSubscriptionStatus && !SubscriptionInformation.IsTrialVersion)
			{
				// Runs only when server checks are enabled and the key is not a trial key. The id
				// is tried first with a "00" prefix and then bare. A good answer gives a fresh
				// non-trial three-month record, otherwise an out-of-date one, and either is saved.
				try
				{
					//Check to see if they are in Good Standing
					SoftwareSubscription.com.selrevex.data.CheckStatus stat = new SoftwareSubscription.com.selrevex.data.CheckStatus();
					if (stat.IsCustomerInGoodStanding(string.Format("00{0}", appSubscription.SystemId.ToString())))
					{
						//If so, set the subscription to good;
						appSubscription = CreateGoodSubscription(appSubscription.SystemId, false);
					}
					else
					{
						if (stat.IsCustomerInGoodStanding(appSubscription.SystemId.ToString()))
						{
							//If so, set the subscription to good;
							appSubscription = CreateGoodSubscription(appSubscription.SystemId, false);
						}
						else
						{
							//If not; set the subscription to bad
							appSubscription = CreateOutOfDateSubscription(appSubscription.SystemId);
						}
					}
					//Save the subscription
					SaveSubscriptionInfo(appSubscription);
				}
				catch (System.Net.WebException)
				{
					// When the service can't be reached, the returned record is good for three
					// months but is not saved, so the file keeps the earlier state; other errors
					// keep the record as it was.
					appSubscription = CreateGoodSubscription(appSubscription.SystemId, false);
				}
				catch (Exception)
				{
				}
			}
			return appSubscription;
		}

		/// <summary>
		/// Save subscription info to disk
		/// </summary>
		/// <param name="si"></param>
		public static void SaveSubscriptionInfo(SubscriptionInfo si)
		{
			// Writes the six fields in SubscriptionInfo order as one tab-joined line with a
			// newline, encrypted with the per-computer salt key, and overwrites the file.
			// ToShortDateString keeps only the date, so a LastAccessDate reloads as midnight of
			// that day.
			using (new Internationalization.SoftwareCulture())
			{
				List<string> valuelist = new List<string>();
				valuelist.Add(si.SystemId.ToString());
				valuelist.Add(si.ExpirationDate.ToShortDateString());
				valuelist.Add(si.LastAccessDate.ToShortDateString());
				valuelist.Add(si.RemindLater.ToString());
				valuelist.Add(si.NumberSeats.ToString());
				valuelist.Add(si.SubscriptionKey);
				FileInfo subFile = new FileInfo(ConfigurationSettings.FilesAndFolders.SubscriptionFileName);
				StringBuilder sb = new StringBuilder();
				using (StringWriter sw = new StringWriter(sb))
					sw.WriteLine(string.Join("\t", valuelist.ToArray()));
				EncryptAssist.Utility.EncryptFile(subFile.FullName, sb.ToString(), EncryptAssist.Utility.StandardSaltKeyPerComputer);
			}
		}

		#region Properties

		public eSubscriptionStatus SubscriptionStatus
		{
			get { return subscriptionStatus; }
		}

		public eSubscriptionType SubscriptionType
		{
			get { return subscriptionType; }
		}

		/// <summary>
		/// True while the status is Unknown or InvalidSubscriptionKey; SystemDateError and Expired
		/// don't count.
		/// </summary>
		public bool IsAFatalErrorPresent
		{
			get
			{
				return SubscriptionStatus == eSubscriptionStatus.Unknown || SubscriptionStatus == eSubscriptionStatus.InvalidSubscriptionKey;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Loads the record (which also saves it), then decides the status in order. A throwing key
		/// decode stops with InvalidSubscriptionKey. A last access date later than now gives
		/// SystemDateError. Otherwise the expiration date chooses between Current and Expired. The
		/// trial flag in SubscriptionInformation follows the decoded type.
		/// </summary>
		public Subscription()
		{
			subscriptionStatus = eSubscriptionStatus.Unknown;
			SubscriptionInfo Temp = LoadSubscriptionInfo();

			// For admins, we would like to not have subscriptions, so use this to always
			// have it look like the subscription is good.
			if (ApplicationIntegration.MixLogix.Settings.NeverExpireSubscription)
			{
				// Swaps in an unsaved three-month non-trial record, so the date checks below see a
				// future expiry.
				Temp = CreateGoodSubscription(Temp.SystemId, false);
			}

			// First check to see if the subscription code entered is a legitimate code
			try
			{
				DateTime expirationdate;
				int seats;
				eSubscriptionType subscriptiontype;

				if (!DecodeSubscriptionKey(Temp.SubscriptionKey, Temp.SystemId, out expirationdate, out seats, out subscriptiontype))
				{
					subscriptionStatus = eSubscriptionStatus.InvalidSubscriptionKey;
				}

				// After a false decode the type is still copied; it is Unknown, because
				// DecodeSubscriptionKey sets that value before any check.
				subscriptionType = subscriptiontype;

				SubscriptionInformation.IsTrialVersion = subscriptionType == eSubscriptionType.Trial;
			}
			catch (Exception)
			{
				subscriptionStatus = eSubscriptionStatus.InvalidSubscriptionKey;
				return;
			}

			// Next check to see if the user changed the system date of the computer
			if (DateTime.UtcNow < Temp.LastAccessDate)
			{
				// A stored last access later than now means the clock reads earlier than on a
				// previous run.
				subscriptionStatus = eSubscriptionStatus.SystemDateError;
				return;
			}
			// Then check to see if he subscription has expired
			if (Temp.ExpirationDate >= DateTime.UtcNow)
			{
				// An expiry equal to now still counts as current.
				subscriptionStatus = eSubscriptionStatus.Current;
				return;
			}
			if (DateTime.UtcNow > Temp.ExpirationDate)
			{
				subscriptionStatus = eSubscriptionStatus.Expired;
			}
		}

		#endregion

		#region Encode/Decode Subscription Key

		/// <summary>
		/// Encodes a key for the given values, saves a matching record with last access set to now,
		/// and returns the key.
		/// </summary>
		public static string UpdateSubscriptionKey(DateTime expirationdate, int systemid, int seats, eSubscriptionType subscriptiontype)
		{
			string tmp = EncodeSubscriptionKey(Convert.ToInt32(systemid), expirationdate, seats, subscriptiontype);
			SaveSubscriptionInfo(new SubscriptionInfo
			{
				ExpirationDate = expirationdate,
				LastAccessDate = DateTime.UtcNow,
				NumberSeats = seats,
				RemindLater = false,
				SystemId = systemid,
				SubscriptionKey = tmp
			});
			return tmp;
		}

		/// <summary>
		/// Same scheme as GenerateSubscriptionKey, but with a seat digit after the type digit and
		/// the day product padded to 14 digits. A one-digit seat count gives the 17 digits that
		/// DecodeSubscriptionKey expects. For id 123456789, 45000 days, Normal and 0 seats, the
		/// digits match the GenerateSubscriptionKey example.
		/// </summary>
		public static string EncodeSubscriptionKey(int systemid, DateTime expirationdate, int seats, eSubscriptionType subscriptiontype)
		{
			DateTime startdate = new DateTime(1900, 1, 1);
			// 864000000000 is the number of ticks in a day, so this is whole days since the base
			// date.
			long days = Convert.ToInt64(expirationdate.Ticks - startdate.Ticks) / 864000000000;
			days *= systemid;
			string regstr = ((subscriptiontype == eSubscriptionType.Trial) ? "1" : "5");
			regstr += seats.ToString();
			regstr += days.ToString().PadLeft(14, '0');
			// Same check rule over the first 16 characters: the even positions are tripled and the
			// odd positions are added.
			int checksum = (Convert.ToInt32(regstr[0].ToString()) + Convert.ToInt32(regstr[2].ToString())
				+ Convert.ToInt32(regstr[4].ToString()) + Convert.ToInt32(regstr[6].ToString())
				+ Convert.ToInt32(regstr[8].ToString()) + Convert.ToInt32(regstr[10].ToString())
				+ Convert.ToInt32(regstr[12].ToString()) + Convert.ToInt32(regstr[14].ToString())) * 3;
			checksum += Convert.ToInt32(regstr[1].ToString()) + Convert.ToInt32(regstr[3].ToString())
				+ Convert.ToInt32(regstr[5].ToString()) + Convert.ToInt32(regstr[7].ToString()) +
				Convert.ToInt32(regstr[9].ToString()) + Convert.ToInt32(regstr[11].ToString()) +
				Convert.ToInt32(regstr[13].ToString()) + Convert.ToInt32(regstr[15].ToString());
			checksum = 10 - (checksum % 10);
			if (checksum == 10)
				checksum = 0;
			regstr += checksum.ToString();
			// Moves the last nine digits to the front before hex formatting.
			regstr = regstr.Substring(regstr.Length - 9) + regstr.Substring(0, regstr.Length - 9);
			Int64 hex = Convert.ToInt64(regstr);
			string result = hex.ToString("X");
			return result;
		}

		/// <summary>
		/// Returns true when the check digit matches, and fills in the type, the seat digit and the
		/// expiry. The outs are reset first, so a false result leaves MinValue, 0 and Unknown. A
		/// key equal to the id's decimal text is rejected, and only uppercase A-F and digits are
		/// accepted. Worked example: hex text for 55505000050055555 rotates back to
		/// 50055555555050000, the check 0 matches, type 5 is Normal, seats are 0, and 5555555505000
		/// / 123456789 gives 45000 days.
		/// </summary>
		public static bool DecodeSubscriptionKey(string regcode, long systemID, out DateTime expirationDate, out int seats, out eSubscriptionType subscriptiontype)
		{
			expirationDate = DateTime.MinValue;
			seats = 0;
			subscriptiontype = eSubscriptionType.Unknown;
			if (systemID.ToString() != regcode) // Global mode
			{
				long newregcode = 0;
				for (int x = regcode.Length - 1; x >= 0; x--)
				{
					int temp = 0;
					if (regcode[regcode.Length - 1 - x] == 'A')
						temp = 10;
					else if (regcode[regcode.Length - 1 - x] == 'B')
						temp = 11;
					else if (regcode[regcode.Length - 1 - x] == 'C')
						temp = 12;
					else if (regcode[regcode.Length - 1 - x] == 'D')
						temp = 13;
					else if (regcode[regcode.Length - 1 - x] == 'E')
						temp = 14;
					else if (regcode[regcode.Length - 1 - x] == 'F')
						temp = 15;
					else if (char.IsDigit(regcode[regcode.Length - 1 - x]))
						temp = int.Parse(regcode[regcode.Length - 1 - x].ToString());
					else
						return false;
					// Builds the value most-significant digit first: x counts down from the
					// highest power of 16.
					newregcode += (long)(temp * Math.Pow(16, x));
				}
				regcode = newregcode.ToString();
				// Padding to 17 restores leading zeros lost in the numeric conversion; moving the
				// first nine digits to the end undoes the encoder's rotation.
				regcode = regcode.PadLeft(17, '0');
				regcode = regcode.Substring(9) + regcode.Substring(0, 9);

				int checksumS = Convert.ToInt32(regcode[16].ToString());
				regcode = regcode.Substring(0, 16);
				int checksumT = (Convert.ToInt32(regcode[0].ToString()) + Convert.ToInt32(regcode[2].ToString()) + Convert.ToInt32(regcode[4].ToString()) + Convert.ToInt32(regcode[6].ToString()) + Convert.ToInt32(regcode[8].ToString()) + Convert.ToInt32(regcode[10].ToString()) + Convert.ToInt32(regcode[12].ToString()) + Convert.ToInt32(regcode[14].ToString())) * 3;
				int checksumT1 = Convert.ToInt32(regcode[1].ToString()) + Convert.ToInt32(regcode[3].ToString()) + Convert.ToInt32(regcode[5].ToString()) + Convert.ToInt32(regcode[7].ToString()) + Convert.ToInt32(regcode[9].ToString()) + Convert.ToInt32(regcode[11].ToString()) + Convert.ToInt32(regcode[13].ToString()) + Convert.ToInt32(regcode[15].ToString());
				checksumT += checksumT1;
				checksumT = 10 - (checksumT % 10);
				if (checksumT == 10)
					checksumT = 0;
				if (checksumT == checksumS)
				{
					string regtype = regcode[0].ToString();
					seats = int.Parse(regcode[1].ToString());
					regcode = regcode.Substring(2);
					DateTime temp3 = new DateTime(1900, 1, 1);
					// Integer division by the id; a zero id throws DivideByZeroException, which
					// both callers in this class catch.
					expirationDate = temp3.AddDays(Convert.ToDouble(Convert.ToInt64(regcode) / systemID));
					int val = 0;
					// A type digit other than 1 or 5 still returns true, with type Unknown.
					if (int.TryParse(regtype, out val))
					{
						switch(val)
						{
							case 1: subscriptiontype = eSubscriptionType.Trial; break;
							case 5: subscriptiontype = eSubscriptionType.Normal; break;
							default: subscriptiontype = eSubscriptionType.Unknown; break;
						}
					}
					return true;
				}
			}
			return false;
		}

		#endregion

		#region Additional Logic
		/// <summary>
		/// Loads and saves the record again without setting a date; LastAccessDate is whatever
		/// LoadSubscriptionInfo produced, and it is set to now only when a fresh record is built.
		/// </summary>
		public void UpdateLastAccessDate()
		{
			SubscriptionInfo currentSubscription = LoadSubscriptionInfo();
			SaveSubscriptionInfo(currentSubscription);
		}

		/// <summary>
		/// The given date replaces LastAccessDate, but only its day part survives
		/// SaveSubscriptionInfo.
		/// </summary>
		public void UpdateLastAccessDate(DateTime date)
		{
			SubscriptionInfo currentSubscription = LoadSubscriptionInfo();
			currentSubscription.LastAccessDate = date;
			SaveSubscriptionInfo(currentSubscription);
		}
		#endregion
	}
}
