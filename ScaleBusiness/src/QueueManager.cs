/*
 * Exchanges job and mix data with an external application. It starts the application with a "cmd
 * mixlogic" command line and a temporary file path, waits for it to exit, then parses or hands
 * over that tab-separated file. Each call names its file from a new GUID in the work directory and
 * deletes the file once done. LoadJobs and LoadAllJobs read the job list, LoadJob and
 * LoadJobNewScale read one job's formulas and ingredients, and UpdateFormula sends dispensed
 * weights back. If the application writes no file, the readers return an empty result rather than
 * failing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Timers;

namespace ScaleBusiness
{
public class QueueManager
	{
		/// <summary>
		/// Returns one MixQueue per job row and skips rows that do not split into exactly six
		/// tab-separated fields. QueueName is vehicle plus owner, so "Sedan" and "Smith" give
		/// "Sedan Smith", except in the brand case below.
		/// </summary>
		public static List<MixQueue> LoadJobs(string applicationname, string workdirectory, string scaleModel)
		{
			List<MixQueue> mixQueue = new List<MixQueue>();

			// A fresh GUID name keeps separate calls from overwriting each other's output in the
			// shared work directory.
			string path = workdirectory + "\\a" + Guid.NewGuid().ToString().Replace("-", "") + ".txt";

			var p = "cmd mixlogic jobs \"" + path + "\"";

			Process proc = Process.Start(applicationname, p);
			proc.EnableRaisingEvents = true;

			// Blocks the caller until the external process exits, with no timeout.
			proc.WaitForExit();

			Thread.Sleep(500);

			if (File.Exists(path))
			{
				using (StreamReader sr = new StreamReader(path))
				{
					String line;
					while ((line = sr.ReadLine()) != null)
					{
						string[] tokens = line.Split('\t');
						if (tokens.Length == 6)
						{
							string queueid = tokens[0];
							string rono = tokens[1];
							string vehicle = tokens[2];
							string owner = tokens[3];
							string ownerlast = tokens[4];
							string ownerfirst = tokens[5];

							string text = rono + " " + vehicle + " " + owner;
							while (text.IndexOf("  ") >= 0)
							{
								text = text.Replace("  ", " ").Trim();
							}

							text = text.Trim();
							if (text.Length == 0)
							{
								text = "JobId: " + queueid;
							}

							MixQueue mq = new MixQueue { QueueId = queueid, QueueName = vehicle + " " + owner };
							if (!String.IsNullOrEmpty(scaleModel))
							{
								// The match is case-insensitive and can fall anywhere in the model
								// name, so any model containing "pma.net" takes the owner-name
								// path.
								if (scaleModel.LastIndexOf("pma.net", StringComparison.CurrentCultureIgnoreCase) >= 0)
								{
									// The following brands do not take an RO number for the PMA, so
									// use the Owner's first and last name so that means something to them if they
									// are printing a PMA for the job.
									switch (ConfigurationSettings.Configuration.BrandConfiguration)
									{
										case ConfigurationSettings.Configuration.eBrandConfiguration.SybeRio:
										case ConfigurationSettings.Configuration.eBrandConfiguration.Sellenex:
										case ConfigurationSettings.Configuration.eBrandConfiguration.PPGUS:
										case ConfigurationSettings.Configuration.eBrandConfiguration.AlleriaUS:
											mq.QueueName = ownerfirst + " " + ownerlast;
											break;
									}
								}
							}
							mixQueue.Add(mq);
						}
					}
				}
				// The file is deleted only after the using block has disposed the reader and
				// released it.
				File.Delete(path);
			}

			return mixQueue;
		}

		/// <summary>
		/// Reads the same "jobs" output as LoadJobs but keeps the RO number, vehicle and owner as
		/// separate Job fields. The owner last-name and first-name columns are ignored.
		/// </summary>
		public static List<Job> LoadAllJobs(string applicationname, string workdirectory)
		{
			List<Job> alljobs = new List<Job>();
			string path = workdirectory + "\\a" + Guid.NewGuid().ToString().Replace("-", "") + ".txt";
			string p;
			p = "cmd mixlogic jobs \"" + path + "\"";
			Process proc = Process.Start(applicationname, p);
			proc.EnableRaisingEvents = true;

			proc.WaitForExit();

			Thread.Sleep(500);

			if (File.Exists(path))
			{
				using (StreamReader sr = new StreamReader(path))
				{
					String line;
					while ((line = sr.ReadLine()) != null)
					{
						string[] tokens = line.Split('\t');
						if (tokens.Length == 6)
						{
							Job j = new Job {JobId = tokens[0], RepairOrderNumber = tokens[1], VehicleDescription = tokens[2], OwnerDescription = tokens[3]};
							alljobs.Add(j);
						}
					}
				}
				File.Delete(path);
			}

			return alljobs;
		}

		// LoadJob: Loads all PMAs for a given job (given by jobid) into the Queue object
		public static Queue LoadJob(int jobid, string applicationname, string workdirectory)
		{
			// Requests the "jobmixes" output for one job. Each "formula" line with five fields
			// (keyword matched case-insensitively) starts a new Formula, and the "ingredient"
			// lines with seven fields that follow are added to it. Ingredient lines that come
			// before any formula, and lines of any other shape, are dropped.
			Queue mq = new Queue();

			string unique = workdirectory + "\\a" + Guid.NewGuid().ToString().Replace("-", "") + ".txt";
			string p = $@"cmd mixlogic jobmixes ""{unique}"" {jobid}";

			Process proc = Process.Start(applicationname, p);
			proc.EnableRaisingEvents = true;

			proc.WaitForExit();

			if (File.Exists(unique))
			{
				using (StreamReader sr = new StreamReader(unique))
				{
					String line;
					Formula formula = null;
					while ((line = sr.ReadLine()) != null)
					{
						string[] tokens = line.Split('\t');

						if (string.Compare(tokens[0], "formula", true) == 0 && tokens.Length == 5)
						{
							string formulaid = tokens[1];
							string colordescription = tokens[2];
							string coloraccuratenumber = tokens[3];
							string textprefix = tokens[4];

							// Joins color description, color book number and prefix, then
							// collapses repeated spaces. For example, "Red", "" and "X" give "Red
							// X" and then "Red X". If all three are blank, "MixId: " plus the id
							// is used instead.
							string text = colordescription + " " + coloraccuratenumber + " " + textprefix;
							while (text.IndexOf("  ") >= 0)
							{
								text = text.Replace("  ", " ").Trim();
							}

							text = text.Trim();
							if (text.Length == 0)
							{
								text = "MixId: " + formulaid;
							}

							formula = new Formula(formulaid, text);
							formula.ColorDescription = colordescription;
							formula.ColorBookNumber = coloraccuratenumber;
							mq.Formulas.Add(formula);
						}
						else if (string.Compare(tokens[0], "ingredient", true) == 0 && tokens.Length == 7 && formula != null)
						{
							string number = tokens[1];
							string description = tokens[2];

							decimal target;
							decimal actual;
							decimal lowertolerance;
							decimal uppertolerance;

							target = 0.0m;
							actual = 0.0m;
							lowertolerance = 0.0m;
							uppertolerance = 0.0m;

							// TryParse sets the out value to zero on failure, so an unreadable
							// number becomes 0 instead of an error. Parsing follows the current
							// culture.
							decimal.TryParse(tokens[3], out target);
							decimal.TryParse(tokens[4], out actual);
							decimal.TryParse(tokens[5], out lowertolerance);
							decimal.TryParse(tokens[6], out uppertolerance);

							Ingredient ing = new Ingredient(number, description, target, lowertolerance, uppertolerance);
							ing.Actual = actual;

							formula.Ingredients.Add(ing);
						}
					}
				}
				File.Delete(unique);
			}

			return mq;
		}


		/// <summary>
		/// Uses the same protocol as LoadJob with the "jobmixesnewscale" command. Formula lines
		/// here carry eight fields, which add number of units, OEM code and unit of measure.
		/// </summary>
		public static Queue LoadJobNewScale(int jobid, string applicationname, string workdirectory)
		{
			Queue mq = new Queue();
			string unique = workdirectory + "\\a" + Guid.NewGuid().ToString().Replace("-", "") + ".txt";
			string p;
			p = string.Format("cmd mixlogic jobmixesnewscale \"{0}\" {1}", unique, jobid);
			Process proc = Process.Start(applicationname, p);
			proc.EnableRaisingEvents = true;

			proc.WaitForExit();

			if (File.Exists(unique))
			{
				using (StreamReader sr = new StreamReader(unique))
				{
					decimal num;

					String line;
					Formula formula = null;
					while ((line = sr.ReadLine()) != null)
					{
						string[] tokens = line.Split('\t');
						if (string.Compare(tokens[0], "formula", true) == 0 && tokens.Length == 8)
						{
							string formulaid = tokens[1];
							string colordescription = tokens[2];
							string coloraccuratenumber = tokens[3];
							string textprefix = tokens[4];
							string numberofunits = tokens[5];
							string oemcode = tokens[6];
							string unitofmeasure = tokens[7];

							string text = colordescription + " " + coloraccuratenumber + " " + textprefix;
							while (text.IndexOf("  ") >= 0)
							{
								text = text.Replace("  ", " ").Trim();
							}

							text = text.Trim();
							if (text.Length == 0)
							{
								text = "MixId: " + formulaid;
							}

							formula = new Formula(formulaid, text);
							formula.ColorDescription = colordescription;
							formula.ColorBookNumber = coloraccuratenumber;
							formula.OEMCode = oemcode;
							// MixAmount stays 0 when the units field does not parse.
							if (decimal.TryParse(numberofunits, out num))
							{
								formula.MixAmount = num;
							}
							formula.UnitOfMeasure = unitofmeasure;
							mq.Formulas.Add(formula);
						}
						else if (string.Compare(tokens[0], "ingredient", true) == 0 && tokens.Length == 7 && formula != null)
						{
							string number = tokens[1];
							string description = tokens[2];

							decimal target;
							decimal actual;
							decimal lowertolerance;
							decimal uppertolerance;

							target = 0.0m;
							actual = 0.0m;
							lowertolerance = 0.0m;
							uppertolerance = 0.0m;

							decimal.TryParse(tokens[3], out target);
							decimal.TryParse(tokens[4], out actual);
							decimal.TryParse(tokens[5], out lowertolerance);
							decimal.TryParse(tokens[6], out uppertolerance);

							Ingredient ing = new Ingredient(number, description, target, lowertolerance, uppertolerance);
							ing.Actual = actual;

							formula.Ingredients.Add(ing);
						}
					}
				}
				File.Delete(unique);
			}

			return mq;
		}

		/// <summary>
		/// Writes the formula id on the first line, then one
		/// "Number&lt;tab&gt;Actual&lt;tab&gt;Target" line per ingredient in list order, with
		/// decimals formatted in the current culture. It then passes the file to the "mixcomplete"
		/// command and waits for it to finish. The exit code is not checked, and the file is
		/// deleted afterwards.
		/// </summary>
		public static void UpdateFormula(Formula f, string applicationname, string workdirectory)
		{
			string unique = workdirectory + "\\a" + Guid.NewGuid().ToString().Replace("-", "") + ".txt";
			// The writer is closed before the process starts, so the file is complete when the
			// application reads it.
			using (StreamWriter sw = new StreamWriter(unique))
			{
				sw.WriteLine(f.UniqueIdentifier);
				foreach (Ingredient i in f.Ingredients)
				{
					sw.WriteLine($"{i.Number}\t{i.Actual}\t{i.Target}");
				}
			}
			var p = "cmd mixlogic mixcomplete \"" + unique + "\"";
			Process proc = Process.Start(applicationname, p);
			proc.EnableRaisingEvents = true;
			proc.WaitForExit();

			File.Delete(unique);
		}
	}
}
