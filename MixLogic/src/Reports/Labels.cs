/*
 * Builds the tab-separated string sent to the label printer for a mix, and picks the price-suffix
 * code for a mix. Label layouts come from line-based config files. ConfigFile reads each
 * non-comment line, KeyValues turns an `<add key="..." value="a=b;c=d" />` line into a key name
 * plus a dictionary, LabelFields maps those entries onto ao.LabelField objects, and GetPrintString
 * walks the fields in page order, filling each one from the mix. Price suffixes come either from a
 * database view (PriceSuffixFromMXDb into GetPriceSuffixFromMXDb) or from PriceSuffix.config, read
 * through PriceSuffixConfigFile and PriceSuffixKeyValues. The static IsLookupUfiCode switch is
 * shared state that changes how ConcatProductNumbers writes ingredient lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MixLogic.Reports.UniversalObject;
using System.IO;
using System.Xml.XPath;
using ConfigurationSettings;

namespace MixLogic.Reports
{
	/// <summary>
	/// Holds only static members and private nested parser classes; the one piece of shared mutable
	/// state is IsLookupUfiCode, which ConcatProductNumbers reads on every call.
	/// </summary>
	class Labels
	{
		/// <summary>
		/// when in in the UFI regulatory labeling mode, the standard is that the straight product numbers ae substituted by UFI codes.
		/// however, the overall system supporting UFI adoption is incomplete. Also, some products cannot safely use this substitution,
		/// because there are common products from various suppliers that have the same product number, but different UFI codes.
		/// UFI labeling compliance becomes mandatory for suppliers, but some customers will still print old style labels.
		/// so this switch allows customizing the substitution system when using a UfiCodes table in MixLogix.db
		/// </summary>
		public static bool IsLookupUfiCode { get; set; }
		/// <summary>
		/// Sums the target-gram cost of the mix's ingredients and hands it, with the region from
		/// RegionalSettings and the mix's paint system number, to GetPriceSuffixFromMXDb. The work
		/// runs inside a SoftwareCulture using block, which is disposed when the method returns.
		/// </summary>
		public static string PriceSuffixFromMXDb(UserData.Manager.Mix mix)
		{
			using (new Internationalization.SoftwareCulture())
			{
				decimal totalPrice = 0.0M;

				foreach (var ingredient in mix.MixIngredients)
				{
					// Sprayable components are left out of the price total; for example 100 g at
					// 0.02 plus 50 g at 0.04 gives 4.00, whatever any sprayable ingredient costs.
					if (ingredient.IsSprayableComponent) continue;
					totalPrice += ingredient.TargetGrams * ingredient.PricePerGram;
				}

				UniversalObject.Measure m = null;
				// The measure passed on selects which price-suffix rows apply (UnitOfMeasure =
				// Singular): gallon rows for Drabevik, quart rows otherwise.
				if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.Drabevik)
					m = UniversalObject.Measure.GetMeasure("Gallon", UniversalObject.Measure.MeasureType.Volume);
				else
					m = UniversalObject.Measure.GetMeasure("Quart", UniversalObject.Measure.MeasureType.Volume);

				// The measure only contributes its Singular name as a row filter; the total price
				// stays in the per-gram sum built above and is compared with PriceBreak only when
				// no row carries a margin.
				return GetPriceSuffixFromMXDb(MixLogic.RegionalSettings.PriceRegion, mix.PaintSystemNumber, m, totalPrice, mix.MixIngredients);
			}
		}

		/// <summary>
		/// Picks a suffix from the rows matching region, paint system and unit name, sorted by
		/// ascending PriceBreak. If any row has a positive Margin, the choice is driven by a cost
		/// rebuilt from marketing alternate price rates; otherwise it uses the first break at or
		/// above price. Returns an empty string when no rows match, and the suffix of the last
		/// (highest-break) row when rows exist but none was chosen.
		/// </summary>
		public static string GetPriceSuffixFromMXDb(string region, string quality, UniversalObject.Measure measure, decimal price, List<UserData.Manager.MixIngredient> ingredients)
		{
			string RetValue = string.Empty;
			List<MixLogicData.Manager.vwRegionPaintSystemPriceSuffix> priceSuffix = MixLogicData.Manager.vwRegionPaintSystemPriceSuffix.Select(new MixLogicData.Manager.vwRegionPaintSystemPriceSuffix.SelectParams()
			{
				RegionName = region,
				PaintSystemNumber = quality,
				UnitOfMeasure = measure.Singular
			});
			// The ascending order makes both searches below land on the lowest qualifying break,
			// and makes the fallback at the end take the highest break. Every row needs a
			// PriceBreak value, since .Value is read in the comparison.
			priceSuffix.Sort((a, b) => decimal.Compare(a.PriceBreak.Value, b.PriceBreak.Value));
			
			if (priceSuffix.Count > 0)
			{
				// This list only decides which branch runs; once any row has a margin, the ratio
				// loop below walks every row, including rows whose margin is zero.
				var marginUses = priceSuffix.Where(m => m.Margin > 0).ToList();
				if (marginUses.Count > 0)
				{
					// The new instance is only a starting value; each ingredient overwrites it
					// with the lookup result, which can be null.
					MixLogicData.Manager.vwSearchMarketingItems marketingFormulaItem = new MixLogicData.Manager.vwSearchMarketingItems();
					decimal cost = 0.0M;
					foreach (UserData.Manager.MixIngredient ingredient in ingredients)
					{
						string formulaNumber = ingredient.Product.ProductNumber;
						// The region goes into systemNumber and the paint system number into
						// qualityLevel; SelectFirst takes qualityLevel first and systemNumber and
						// formulaNumber near the end of its parameter list.
						string systemNumber = region;
						string qualityLevel = quality;

						// Every other filter is null, so the result is the first marketing item
						// matching paint system, region and the ingredient's product number, or
						// null when there is none.
						marketingFormulaItem = MixLogicData.Manager.vwSearchMarketingItems.SelectFirst(qualityLevel, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, systemNumber, formulaNumber, null, null, null, null, null, null, null, null);
						if (marketingFormulaItem != null)
						{
							//marketing has a price, lets multiply it by grams
							decimal probeRate = marketingFormulaItem.AltPriceRate == null ? 0.00M : marketingFormulaItem.AltPriceRate.Value;
							//now we have the cost for this amount of the component.

							if (probeRate > 0)
							{
								// A missing density counts as 1000; otherwise it is scaled by
								// 1000. For example, density 1.2 and a SellingUnit of 1 in a
								// measure with ConversionToBase 0.946 give 1200 × 0.946 = 1135.2,
								// so an AltPriceRate of 45.00 becomes about 0.0396 per gram.
								decimal containerDensityGal = marketingFormulaItem.Density == null ? 1000.00M : marketingFormulaItem.Density.Value * 1000;
								decimal containerGalSize = ((decimal)marketingFormulaItem.SellingUnit * UniversalObject.Measure.GetMeasure(marketingFormulaItem.SellingUnitOfMeasure, UniversalObject.Measure.MeasureType.Volume).ConversionToBase);
								decimal containerDensityGalSize = containerDensityGal * containerGalSize;
								decimal marketingPricePerGram = 0.00M;
								// With a zero container figure the per-gram price stays 0, so the
								// ingredient adds nothing instead of dividing by zero.
								if (containerDensityGalSize > 0)
								{
									marketingPricePerGram = probeRate / containerDensityGalSize;
								}
								// Ingredients without a marketing item, or with no positive
								// AltPriceRate, add nothing, so cost can finish at 0.
								cost += (ingredient.TargetGrams * marketingPricePerGram);
							}
						}
					}

					// When no ingredient produced a marketing cost, RetValue stays empty and the
					// fallback below picks the highest-break suffix.
					if (cost > 0)
					{
						//calulate a ratio based on the marketing cost against the marketing pricesuffix price break.
						decimal ratio = 0.0M;
						foreach (MixLogicData.Manager.vwRegionPaintSystemPriceSuffix priceUp in priceSuffix)
						{
							// The ratio is the share of the break price left over after cost. For
							// example, break 100 and cost 60 give 0.4, which beats a Margin of
							// 0.35 but not one of 0.45. Because breaks rise, the first row that
							// passes is the cheapest break with enough margin.
							ratio = (priceUp.PriceBreak.Value - cost) / priceUp.PriceBreak.Value;
							if (ratio > priceUp.Margin.Value)
							{
								RetValue = priceUp.PriceSuffix;
								break;
							}
						}
					}
				}
				else
				{
					// Without margins the first break at or above the price wins; for example
					// breaks 10, 25 and 50 with a price of 18 pick the 25 row. A price above every
					// break is handled by the fallback below.
					foreach (MixLogicData.Manager.vwRegionPaintSystemPriceSuffix suffix in priceSuffix)
					{
						if (suffix.PriceBreak >= price)
						{
							RetValue = suffix.PriceSuffix;
							break;
						}
					}
				}
				// Covers both branches: a price above all breaks, no row reaching its margin, or a
				// zero marketing cost all end on the last row's suffix.
				if (RetValue == string.Empty)
					RetValue = priceSuffix[priceSuffix.Count - 1].PriceSuffix;
			}
			return RetValue;
		}
		/// <summary>
		/// Collects printer parameters in order. Every piece has '&amp;' replaced by !AMP! before
		/// it is stored, and Length counts pieces, not characters. ToString joins the pieces with
		/// nothing between them.
		/// </summary>
		private class PrinterString
		{
			public int Length { get { return parameters.Count; } }
			List<string> parameters = new List<string>();
			public void append(string k)
			{
				// append escapes first and then adds a trailing '&', so that separator can't be
				// confused with an '&' inside the value. GetPrintString uses only add.
				parameters.Add(k.Replace("&", "!AMP!") + "&");
			}
			public void add(string r)
			{
				parameters.Add(r.Replace("&", "!AMP!"));
			}
			public override string ToString()
			{
				return string.Concat(parameters.ToArray());
			}
		}
		/// <summary>
		/// called only by ConfigFile
		/// </summary>
		private class KeyValues
		{
			public string KeyName = string.Empty;
			public Dictionary<string, string> Values = new Dictionary<string, string>();
			/// <summary>
			/// Set true only when a key name and at least one name=value pair were parsed;
			/// ConfigFile drops every entry where it stays false.
			/// </summary>
			public bool IsValid = false;

			/// <summary>
			/// Parses one line that must start with "&lt;add". Runs of spaces are collapsed and
			/// spaces around '=' are removed, then the line is split on double quotes. For example,
			/// `&lt;add key="A" value="x=1;y=2" /&gt;` gives the sections `&lt;add key=`, `A`, `
			/// value=`, `x=1;y=2` and ` /&gt;`; the section after `&lt;add key=` becomes KeyName
			/// and the section after `value=` is parsed into pairs.
			/// </summary>
			public KeyValues(string xmlpart)
			{
				/// example
				/// <add key="200" value="Price Suffix=0;VXI;NXC;NXL;VXF;VXH;VXK;NXG;VXQ;VXM;VXU;VXV;VXP;VXS;VXO;DXA;A1D;DX2;1XR;NXP;DX1;DX3;DX4;VXN;B1D" />
				/// Multiple add nodes can be put in the file
				/// the first add node is used to indicate the label style

				/// remove double spaces from the <add key
				string block = xmlpart.Trim();
				/// hunt for <add key
				if (block.IndexOf("<add") != 0) { IsValid = false; return; }

				/// remove all double spaces
				for (; block.IndexOf("  ") >= 0; block = block.Replace("  ", " "));
				/// remove any space before an equals sign
				for (; block.IndexOf(" =") >= 0; block = block.Replace(" =", "="));
				/// remove any space after an equals sign
				for (; block.IndexOf("= ") >= 0; block = block.Replace("= ", "="));
				/// split on double quotes
				string[] sections = block.Split(new char[] { '"' });
				/// insuffecient number of segements, so do not use this file and punt with default settings
				if (sections.Length == 1) { IsValid = false; return; }
				/// strings are key=value;key=value
				bool NextPartIsKeyName = false;
				bool NextPartIsValue = false;
				// The two flags make the loop read the section that follows each attribute marker.
				// The key attribute has to come right after "<add " to match the marker, and the
				// marker test ignores case.
				for (int i = 0; i < sections.Length; i++)
				{
					if (NextPartIsKeyName == true)
					{
						KeyName = sections[i];
						NextPartIsKeyName = false;
						continue;
					}
					if (NextPartIsValue == true)
					{
						// Pairs that don't split into exactly two parts are skipped, so bare words
						// and "a=b=c" are dropped; in a value like the one in the example above
						// only the first segment survives. A repeated name keeps its first value.
						string[] valuepairs = sections[i].Split(new char[] { ';' });
						for (int j = 0; j < valuepairs.Length; j++)
						{
							string[] eachone = valuepairs[j].Split(new char[] { '=' });
							if (eachone.Length == 2)
							{
								if (Values.ContainsKey(eachone[0]) == false)
								{
									Values.Add(eachone[0], eachone[1]);
								}
							}
						}
						// Parsing stops at the value attribute, so anything after it is ignored,
						// and a value that appears before the key leaves KeyName empty and the
						// entry invalid.
						break;
					}
					if (string.Compare(sections[i].Trim(), "<add key=", true) == 0)
					{
						NextPartIsKeyName = true;
						continue;
					}
					if (string.Compare(sections[i].Trim(), "value=", true) == 0)
					{
						NextPartIsValue = true;
						continue;
					}
					continue;
				}
				// Both parts are needed: a key with no usable pairs, or pairs with no key, gives
				// an invalid entry.
				if (string.IsNullOrEmpty(KeyName) == false && Values.Count > 0)
				{
					IsValid = true;
					return;
				}
				IsValid = false;
				return;
			}
		}

		/// <summary>
		/// Reads a config file line by line into valid KeyValues entries. A missing file leaves
		/// Entries empty instead of throwing; relative names are resolved against the process's
		/// current directory by both Path.GetFullPath and StreamReader.
		/// </summary>
		private class ConfigFile
		{
			public List<KeyValues> Entries = new List<KeyValues>();

			public ConfigFile(string filename)
			{
				if (File.Exists(Path.GetFullPath(filename)) == false) return;
				using (new Internationalization.SoftwareCulture())
				{
					using (StreamReader sr = new StreamReader(filename))
					{
						string workarea = null;
						bool IsInCommentLines = false;
						while ((workarea = sr.ReadLine()) != null)
						{
							string line = workarea.Trim();
							if (line.Length == 0) continue;
							// Any line containing "-->" ends a comment block and is itself
							// skipped, and a line starting with "<!--" opens one. Testing "-->"
							// first means a one-line comment such as `<!-- x -->` is skipped
							// without leaving the block flag set. Settings that share a line with
							// "-->" are lost.
							if (line.IndexOf("-->") >= 0) { IsInCommentLines = false; continue; }
							if (line.IndexOf("<!--") == 0) { IsInCommentLines = true; }
							if (IsInCommentLines == true) continue;
							KeyValues kv = new KeyValues(line);
							if (kv.IsValid == false) continue;

							// The test is case-sensitive. Entries whose key name contains "VOC"
							// are kept only while the ShowVOC setting is on, so VOC fields drop
							// out of label layouts and style lists when it is off.
							if (kv.KeyName.Contains("VOC"))
							{
								if (ApplicationIntegration.MixLogix.Settings.ShowVOC)
									Entries.Add(kv);
							}
							else
								Entries.Add(kv);
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the same line parsing as KeyValues, but the value attribute is stored whole, under
		/// KeyName itself, so Values holds at most one entry. PriceSuffix reads it back as
		/// Values[KeyName] and splits it on ',' itself.
		/// </summary>
		private class PriceSuffixKeyValues
		{
			public string KeyName = string.Empty;
			public Dictionary<string, string> Values = new Dictionary<string, string>();
			public bool IsValid = false;

			public PriceSuffixKeyValues(string xmlpart)
			{
				/// remove double spaces from the <add key
				string block = xmlpart.Trim();
				/// hunt for <add key
				if (block.IndexOf("<add") != 0) { IsValid = false; return; }

				/// remove all double spaces
				for (; block.IndexOf("  ") >= 0; block = block.Replace("  ", " ")) ;
				/// remove any space before an equals sign
				for (; block.IndexOf(" =") >= 0; block = block.Replace(" =", "=")) ;
				/// remove any space after an equals sign
				for (; block.IndexOf("= ") >= 0; block = block.Replace("= ", "=")) ;
				/// split on double quotes
				string[] sections = block.Split(new char[] { '"' });
				/// insuffecient number of segements, so do not use this file and punt with default settings
				if (sections.Length == 1) { IsValid = false; return; }
				/// strings are key=value;key=value
				bool NextPartIsKeyName = false;
				bool NextPartIsValue = false;
				for (int i = 0; i < sections.Length; i++)
				{
					if (NextPartIsKeyName == true)
					{
						KeyName = sections[i];
						NextPartIsKeyName = false;
						continue;
					}
					if (NextPartIsValue == true)
					{
						// The value is kept as written, so its ';' and '=' characters survive for
						// PriceSuffix to interpret.
						if (Values.ContainsKey(KeyName) == false)
						{
							Values.Add(KeyName, sections[i]);
						}
						break;
					}
					if (string.Compare(sections[i].Trim(), "<add key=", true) == 0)
					{
						NextPartIsKeyName = true;
						continue;
					}
					if (string.Compare(sections[i].Trim(), "value=", true) == 0)
					{
						NextPartIsValue = true;
						continue;
					}
					continue;
				}
				if (string.IsNullOrEmpty(KeyName) == false && Values.Count > 0)
				{
					IsValid = true;
					return;
				}
				IsValid = false;
				return;
			}
		}
		/// <summary>
		/// Uses the same comment-skipping line reader as ConfigFile, without the VOC filter, so
		/// every valid line becomes an entry.
		/// </summary>
		private class PriceSuffixConfigFile
		{
			public List<PriceSuffixKeyValues> Entries = new List<PriceSuffixKeyValues>();

			public PriceSuffixConfigFile(string filename)
			{
				if (File.Exists(Path.GetFullPath(filename)) == false) return;
				using (new Internationalization.SoftwareCulture())
				{
					using (StreamReader sr = new StreamReader(filename))
					{
						string workarea = null;
						bool IsInCommentLines = false;
						while ((workarea = sr.ReadLine()) != null)
						{
							string line = workarea.Trim();
							if (line.Length == 0) continue;
							if (line.IndexOf("-->") >= 0) { IsInCommentLines = false; continue; }
							if (line.IndexOf("<!--") == 0) { IsInCommentLines = true; }
							if (IsInCommentLines == true) continue;
							PriceSuffixKeyValues kv = new PriceSuffixKeyValues(line);
							if (kv.IsValid == false) continue;
							Entries.Add(kv);
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads PriceSuffix\PriceSuffix.config again on each call and turns the mix into a price
		/// per unit volume. It then scans the entry for the current price region, holding value
		/// pairs like "A=0,B=10,C=20". The suffix is the name of the last pair whose threshold the
		/// price reached: a price of 15 passes A and B, stops at C, and returns B. Only that early
		/// stop writes mix.PriceSuffix. A price below the first threshold writes and returns an
		/// empty string.
		/// </summary>
		public static string PriceSuffix(UserData.Manager.Mix mix)
		{
			PriceSuffixConfigFile pscf = new PriceSuffixConfigFile("PriceSuffix\\PriceSuffix.config");
			string pricesuffix = string.Empty;
			using (new Internationalization.SoftwareCulture())
			{
				decimal TotalVolume = 0;
				decimal TotalPrice = 0;
				foreach (UserData.Manager.MixIngredient UpdateMixIngredient in mix.MixIngredients)
				{
					if (UpdateMixIngredient.IsSprayableComponent == true) continue;
					// Each ingredient's volume is its grams divided by Density × 1000; for example
					// 500 g at density 1.25 gives 0.4.
					TotalVolume += UpdateMixIngredient.TargetGrams / (UpdateMixIngredient.Ingredient.Density * 1000);
					TotalPrice += UpdateMixIngredient.TargetGrams * UpdateMixIngredient.PricePerGram;
				}

				UniversalObject.Measure UntilPriceUom = UniversalObject.Measure.GetMeasure("Quart", UniversalObject.Measure.MeasureType.Volume);

				//we should have a unit price. Is the unit price price in grams, convert to other measures...
				if (TotalVolume != 0)
					TotalPrice = TotalPrice / TotalVolume;

				// The per-volume price is scaled by the quart's ConversionToBase; for example 50
				// per unit with a conversion of 0.946 gives 47.30. When the volume is zero the raw
				// total price is scaled the same way.
				decimal convertto = UntilPriceUom.ConversionToBase;
				TotalPrice = TotalPrice * convertto;

				// Region names match ignoring case. If several entries share the region, each
				// resets the running suffix, so without an early stop the last matching entry's
				// result is returned.
				foreach (PriceSuffixKeyValues kv in pscf.Entries)
				{
					if (string.Compare(kv.KeyName, MixLogic.RegionalSettings.PriceRegion, true) == 0)
					{
						pricesuffix = string.Empty;
						string[] prices = kv.Values[kv.KeyName].Split(new char[] { ',' });
						for (int j = 0; j < prices.Length; j++)
						{
							string[] each = prices[j].Split(new char[] { '=' });
							if (each.Length == 2)
							{
								string nextpair = each[0];
								decimal dvalue = 0;
								// A threshold that fails to parse becomes 0, which a non-negative
								// price never falls below, so that pair just becomes the running
								// suffix.
								decimal.TryParse(each[1], out dvalue);
								if (TotalPrice < dvalue)
								{
									mix.PriceSuffix = pricesuffix;
									return mix.PriceSuffix;
								}
								pricesuffix = nextpair;
							}
						}
					}
				}
			}
			return pricesuffix;
		}
		/// <summary>
		/// Loads Labels\PrinterLabelFields_{labelstyle}.config and turns each valid entry into a
		/// LabelField named by its key, assigning inner pairs by case-insensitive name and ignoring
		/// unknown names. A missing file gives an empty list.
		/// </summary>
		public static List<ao.LabelField> LabelFields(string labelstyle)
		{
			List<ao.LabelField> retvalue = new List<ao.LabelField>();
			using (new Internationalization.SoftwareCulture())
			{
				ConfigFile yk = new ConfigFile(string.Format("Labels\\PrinterLabelFields_{0}.config", labelstyle));
				foreach (KeyValues k in yk.Entries)
				{
					ao.LabelField lf = new ao.LabelField();
					/// each element is the key value is the keyname, the values collection is composed of a dictionary of keyname,value pairs 
					lf.Name = k.KeyName;
					foreach (string innerkey in k.Values.Keys)
					{
						string val = k.Values[innerkey];
						bool onindicator = false;
						decimal formatvalue = 0;
						int intvalue = 0;
						// Each value is parsed as a flag, a decimal and an int before its target
						// is known; unparsable numbers become 0, and a flag is true only for
						// "true" in any case.
						if (string.Compare(val, "true", true) == 0) onindicator = true;
						decimal.TryParse(val, out formatvalue);
						int.TryParse(val, out intvalue);
						if (string.Compare("FieldIdentifier", innerkey, true) == 0) { lf.FieldIdentifier = val; }
						if (string.Compare("PageNumber", innerkey, true) == 0) { lf.PageNumber = intvalue; }
						if (string.Compare("XInches", innerkey, true) == 0) { lf.XInches = formatvalue; }
						if (string.Compare("YInches", innerkey, true) == 0) { lf.YInches = formatvalue; }
						if (string.Compare("WidthInches", innerkey, true) == 0) { lf.WidthInches = formatvalue; }
						if (string.Compare("HeightInches", innerkey, true) == 0) { lf.HeightInches = formatvalue; }
						if (string.Compare("FontSize", innerkey, true) == 0) { lf.FontSize = formatvalue; }
						if (string.Compare("FontName", innerkey, true) == 0) { lf.FontName = val; }
						if (string.Compare("LineHeight", innerkey, true) == 0) { lf.LineHeight = formatvalue; }
						if (string.Compare("WrapText", innerkey, true) == 0) { lf.WrapText = onindicator; }
						if (string.Compare("Justification", innerkey, true) == 0) { lf.Justification = val; }
						if (string.Compare("BackgroundColor", innerkey, true) == 0) { lf.BackgroundColor = val; }
						if (string.Compare("TextColor", innerkey, true) == 0) { lf.TextColor = val; }
						if (string.Compare("Bold", innerkey, true) == 0) { lf.Bold = onindicator; }
						if (string.Compare("Underline", innerkey, true) == 0) { lf.Underline = onindicator; }
						if (string.Compare("ExampleText", innerkey, true) == 0) { lf.ExampleText = val; }
						if (string.Compare("ReferenceCode", innerkey, true) == 0) { lf.ReferenceCode = val; }
						if (string.Compare("StaticText", innerkey, true) == 0) { lf.StaticText = val; }
						if (string.Compare("DataField", innerkey, true) == 0) { lf.DataField = val; }
						// A "Name" pair overrides the key name assigned above. GetPrintString
						// dispatches on this final Name.
						if (string.Compare("Name", innerkey, true) == 0) { lf.Name = val; }
					}
					retvalue.Add(lf);
				}
			}
			return retvalue;
		}
		/// <summary>
		/// Returns a list of SettingsClasses.LabelStyleOption
		/// </summary>
		public static List<SettingsClasses.LabelStyleOption> LabelStyles
		{
			// Builds one LabelStyleOption per valid entry in Labels\MixPrinterLabels.config,
			// matching height, width, information, labelid and portrait ignoring case. Missing or
			// unparsable values leave 0, an empty string or false, and portrait is true only for
			// "true".
			get
			{
				List<SettingsClasses.LabelStyleOption> RetValue = new List<SettingsClasses.LabelStyleOption>();

				ConfigFile pk = new ConfigFile("Labels\\MixPrinterLabels.config");
				using (new Internationalization.SoftwareCulture())
				{
					foreach (KeyValues k in pk.Entries)
					{
						decimal ldn_height = 0.0M;
						decimal ldn_width = 0.0M;
						string ldn_information = string.Empty;
						string ldn_labelid = string.Empty;
						bool ldn_portrait = false;
						foreach (string s in k.Values.Keys)
						{
							if (string.Compare(s, "height", true) == 0)
							{
								decimal.TryParse(k.Values[s], out ldn_height);
								continue;
							}
							if (string.Compare(s, "width", true) == 0)
							{
								decimal.TryParse(k.Values[s], out ldn_width);
								continue;
							}
							if (string.Compare(s, "information", true) == 0)
							{
								ldn_information = k.Values[s];
								continue;
							}
							if (string.Compare(s, "labelid", true) == 0)
							{
								ldn_labelid = k.Values[s];
								continue;
							}
							if (string.Compare(s, "portrait", true) == 0)
							{
								if (string.Compare(k.Values[s], "true", true) == 0)
								{
									ldn_portrait = true;
								}
								continue;
							}
							continue;
						}

						SettingsClasses.LabelStyleOption lso = new SettingsClasses.LabelStyleOption()
						{
							Height = ldn_height,
							Width = ldn_width,
							Information = ldn_information,
							LabelStyle = ldn_labelid,
							Portrait = ldn_portrait
						};

						RetValue.Add(lso);
					}
				}
				return RetValue;
			}
		}

		/// <summary>
		/// Orders fields by ascending PageNumber for List.Sort. That sort is not stable, so fields
		/// on the same page may not keep their file order.
		/// </summary>
		private static int CompareFieldPageNumbers(ao.LabelField x, ao.LabelField y)
		{
			if (x.PageNumber < y.PageNumber) return -1;
			if (x.PageNumber > y.PageNumber) return 1;
			return 0;
		}

		/// <summary>
		/// Returns one string for the printer. Each field becomes "X~Y~W~H~data", extended with
		/// font and style values for fields other than image and line. Pieces are separated by
		/// tabs, a form-feed piece starts each new page, and portrait/landscape fields become
		/// marker tokens. Fields skipped with continue, such as prices while pricing is off, leave
		/// no piece at all.
		/// </summary>
		public static string GetPrintString(ao.Account Account, UserData.Manager.Mix qi, string labelstyle, bool ShowPrices)
		{
			PrinterString parms = new PrinterString();
			List<ao.LabelField> fields = LabelFields(labelstyle);
			fields.Sort(CompareFieldPageNumbers);
			// -1 means no page has been seen yet, so the first field sets the page without a form
			// feed; pages 1, 1, 2 produce one form feed, just before the first page-2 field.
			int PageNumber = -1;

			foreach (ao.LabelField lf in fields)
			{
				if (PageNumber == -1)
				{
					PageNumber = lf.PageNumber;
				}
				if (PageNumber != lf.PageNumber)
				{
					// The form feed is its own piece, so the tab added after the switch lands
					// between it and the next field, giving "...\f\t...".
					parms.add("\u000c");
					PageNumber = lf.PageNumber;
				}

				string data = "";

				// Names are lowercased and have spaces removed, so "Top Line Info" matches
				// toplineinfo; any other name falls through to the default branch.
				switch (lf.Name.ToLower().Replace(" ", ""))
				{
					case "toplineinfo":
						// The first line holds amount, unit, paint system, formula, layer, mix id
						// and today's date. With ShowVOC on, a second line adds the regulatory VOC
						// and, if DisplayMaterialVOC is set, the material VOC.
						string VOCinformation = string.Empty;

						if (ApplicationIntegration.MixLogix.Settings.ShowVOC)
						{
							switch (RegionalSettings.VOCUom)
							{
								case RegionalSettings.VOCDisplayUOM.GramsPerLiter:
									VOCinformation = qi.VOC_TotalMixedRate(true, MixLogic.RegionalSettings.OnlyWaterExempt,
										UserData.Manager.Mix.VOCCalcUOM.GramsPerLiter, true).ToString("N0") + "  g/l";
									break;
								default:
									decimal lbsGalVoc = qi.VOC_TotalMixedRate(true, MixLogic.RegionalSettings.OnlyWaterExempt, UserData.Manager.Mix.VOCCalcUOM.PoundsPerGallon, true);
									// Converts lbs/gal to g/l as lb * 453.59237 g divided by 3.785
									// L, folded into a single factor of 4.5359237 / 0.03785. For
									// example, 2.1 lbs/gal gives about 251.7 g/l.
									decimal gperl = lbsGalVoc * 4.5359237M / 0.03785M;
									VOCinformation = string.Format("{0} lbs/gal, {1} g/l", lbsGalVoc.ToString("N1"), gperl.ToString("N0"));
									break;
							}


							decimal matVoc = qi.VOC_GetMaterialVOCForCompleteMix(true);
							// Material VOC uses the same lbs/gal to g/l factor as the regulatory
							// value above.
							decimal gLiterMatVoc = matVoc * 4.5359237M / 0.03785M;
							if (ApplicationIntegration.MixLogix.Settings.DisplayMaterialVOC)
							{
								string materialVOCDisplay = string.Format("{0} lbs/gal, {1} g/l", matVoc.ToString("F1"), gLiterMatVoc.ToString("F0"));
								data = string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8}\r\n{9}", qi.MixAmount.ToString("F2"), qi.UnitOfMeasure, qi.PaintSystemDescription, qi.FormulaCode, (trx)"Layer", qi.Layer, (trx)"Mix #", qi.MixId.ToString(), DateTime.Now.ToShortDateString(),
									string.Format("{0}: {1}   {2}: {3}", (trx)"Regulatory VOC", VOCinformation, (trx)"Material VOC", materialVOCDisplay));
							}
							else
							{
								data = string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8}\r\n{9}", qi.MixAmount.ToString("F2"), qi.UnitOfMeasure, qi.PaintSystemDescription, qi.FormulaCode, (trx)"Layer", qi.Layer, (trx)"Mix #", qi.MixId.ToString(), DateTime.Now.ToShortDateString(),
									string.Format("{0}: {1} ", (trx)"Regulatory VOC", VOCinformation));
							}
						}
						else
						{
							data = string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8}", qi.MixAmount.ToString("F2"), qi.UnitOfMeasure, qi.PaintSystemDescription, qi.FormulaCode, (trx)"Layer", qi.Layer, (trx)"Mix #", qi.MixId.ToString(), DateTime.Now.ToShortDateString());
						}
						break;
					case "usageinfo":
						data = string.Format("{0} {1} ({2})\r\n{3} {4} {5} {6}", qi.ColorBookNumber, qi.ColorDescription, qi.Variant, qi.Years, qi.Make, qi.Model, qi.OEMCode);
						break;

					// Gives the same VOC text as the second line of toplineinfo, standing alone.
					// With ShowVOC off the field still prints, with empty data, rather than being
					// skipped.
					case "vocline":
						{
							if (ApplicationIntegration.MixLogix.Settings.ShowVOC)
							{
								string VOCline = string.Empty;
								switch (RegionalSettings.VOCUom)
								{
									case RegionalSettings.VOCDisplayUOM.GramsPerLiter:
										VOCline = qi.VOC_TotalMixedRate(true, MixLogic.RegionalSettings.OnlyWaterExempt,
											UserData.Manager.Mix.VOCCalcUOM.GramsPerLiter, true).ToString("N0") + "  g/l";
										break;
									default:
										decimal poundsAndGallons = qi.VOC_TotalMixedRate(true, MixLogic.RegionalSettings.OnlyWaterExempt, UserData.Manager.Mix.VOCCalcUOM.PoundsPerGallon, true);
										decimal gLiter = poundsAndGallons * 4.5359237M / 0.03785M;
										VOCline = string.Format("{0} lbs/gal, {1} g/l", poundsAndGallons.ToString("N1"), gLiter.ToString("N0"));
										break;
								}

								decimal matVOC = qi.VOC_GetMaterialVOCForCompleteMix(true);
								decimal gLiterMatVOC = matVOC * 4.5359237M / 0.03785M;
								if (ApplicationIntegration.MixLogix.Settings.DisplayMaterialVOC)
								{
									string materialVOCLine = string.Format("{0} lbs/gal, {1} g/l", matVOC.ToString("F1"), gLiterMatVOC.ToString("F0"));
									data = string.Format("{0}: {1} {2}: {3}", (trx)"Regulatory VOC", VOCline, (trx)"Material VOC", materialVOCLine);
								}
								else
								{
									data = string.Format("{0}: {1}", (trx)"Regulatory VOC", VOCline);
								}
							}
							else
								data = string.Empty;
						}
						break;

					case "batchnumber":
						data = string.Format("{0} {1}", (trx)"Batch", qi.MixId.ToString());
						break;

					// Emits "#portrait#" as its own tab-separated piece and continues, so this
					// field writes no coordinates; the page-change check above still runs for it.
					case "portrait":
						if (parms.Length > 0)
						{
							parms.add("\t");
						}

						/// this is to embed the fields and the directive enforcing the layout of this material into the xml file
						/// the portrait and landscape selections can be done from here.
						parms.add("#portrait#");
						continue;

					case "landscape":
						if (parms.Length > 0)
						{
							parms.add("\t");
						}
						/// this is to embed the fields and the directive enforcing the layout of this material into the xml file
						/// the portrait and landscape selections can be done from here.
						parms.add("#landscape#");
						continue;

					// Image fields carry their ReferenceCode as data and, like line fields, use
					// the short five-part form written after the switch.
					case "image":
						data = lf.ReferenceCode;
						break;
					case "text":
						data = lf.ExampleText;
						break;
					case "line":
						data = "line";
						break;
					case "solidinfo":
						data = qi.Solids;
						break;
					case "justformulanumber":
						data = qi.FormulaCode;
						break;
					case "justmixlogicnumber":
						data = qi.FormulaCode;
						break;
					case "mixlogicnumber":
						data = qi.FormulaCode;
						if (string.IsNullOrEmpty(qi.ColorBookNumber) == false)
						{
							data = data + ", " + qi.ColorBookNumber;
						}
						break;
					case "navigatornumber":
						data += qi.ColorBookNumber;
						break;
					case "constructionyear":
						data = qi.Years;
						break;
					case "manufacturer":
						data = qi.Make;
						break;
					case "manufacturercode":
						data = qi.OEMCode;
						break;
					case "variantcode":
						data = qi.Variant;
						break;
					case "colorname":
						data = qi.ColorDescription;
						break;
					case "paintsystem":
						data = qi.PaintSystemDescription;
						break;
					case "quantitytomfr":
						data = qi.MixAmount.ToString("F2") + qi.UnitOfMeasure;
						break;
					// Weight is divided by liters × 1000; for example 1200 g in 1 L gives 1.20. A
					// zero volume prints 0.00 instead of dividing.
					case "density":
						/// very similar to what is done in the overweight dialog that gets displayed when creating a mixture
						decimal weight = qi.ActualWeightOfMix();
						decimal volume = qi.CurrentVolumeOfMixInLiters() * 1000;
						if (volume > 0)
						{
							data = (weight / volume).ToString("F2");
						}
						else
						{
							data = "0.00";
						}
						break;
					case "mixweight":
						data = qi.ActualWeightOfMix().ToString("F1");
						break;

					case "companyname":
						// Prints "shop - phone" only when a shop name is set; otherwise the field
						// is empty, even if a phone number exists.
						data = (Account.Settings.ShopName.Length > 0 ? Account.Settings.ShopName + " - " + Account.Settings.PhoneNumber : "");
						break;
					case "productline":
						data = qi.PaintSystemDescription;
						break;
					// With no current volume the requested MixAmount is shown. Otherwise the mix
					// is expressed in the mix's unit: grams for a mass unit, liters for a volume
					// unit, each divided by that unit's ConversionToBase. For example, 2 L with a
					// conversion of 0.946 gives 2.11.
					case "volume":
						if (qi.CurrentVolumeOfMixInLiters() == 0)
						{
							data = qi.MixAmount.ToString("F2") + " " + qi.UnitOfMeasure;
						}
						else
						{
							UniversalObject.Measure volume_um = UniversalObject.Measure.GetMeasure(qi.UnitOfMeasure, UniversalObject.Measure.MeasureType.Volume);
							if (volume_um.TypeOfMeasure == Measure.MeasureType.Mass)
							{
								data = (qi.CurrentWeightOfMixInGrams() / volume_um.ConversionToBase).ToString("N2") + " " + qi.UnitOfMeasure;
							}
							else
							{
								data = (qi.CurrentVolumeOfMixInLiters() / volume_um.ConversionToBase).ToString("N2") + " " + qi.UnitOfMeasure;
							}
						}
						break;
					case "labelmessage":
						/// no constraints, just get the first row
						foreach (UserData.Manager.LabelMessage lml in UserData.Manager.LabelMessage.Select(new UserData.Manager.LabelMessage.SelectParams()))
						{
							// "{~N~}" marks a line break. The first message with non-empty text
							// ends the loop; if every message is empty the field stays empty.
							data = lml.Message.Replace("{~N~}", "\r\n");
							if (data.Length > 0) break;
						}
						break;
					case "mixdate":
						data = DateTime.Now.ToShortDateString();
						break;
					case "datetime":
						data = DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString();
						break;
					case "ingredientcodesnototal":
						// Goes through ConcatProductNumbers, so UFI substitution and percentages
						// can apply here and in "ingredients", but not in "ingredientcodes" or
						// "ingredientdescriptions".
						data += Labels.ConcatProductNumbers(qi.MixIngredients);
						break;
					case "ingredientweightsnototal":
						// new decimal(0, 0, 0, false, 1) is zero with scale 1, so it prints as 0.0
						// and sums keep at least one decimal place.
						decimal appliedweight_nototal = new decimal(0, 0, 0, false, 1);
						foreach (UserData.Manager.MixIngredient i in qi.MixIngredients)
						{
							appliedweight_nototal += i.ActualGrams;
							data = data + i.ActualGrams.ToString("F1") + "\n";
						}
						break;
					// Prints running totals with no total row; for example 10.0, 5.5 and 2.0 g
					// give 10.0, 15.5 and 17.5.
					case "ingredientweightscumulativenototal":
						decimal cumulative_nototal = new decimal(0, 0, 0, false, 1);
						foreach (UserData.Manager.MixIngredient i in qi.MixIngredients)
						{
							cumulative_nototal += i.ActualGrams;
							data = data + cumulative_nototal.ToString("F1") + "\n";
						}
						break;
					// Product numbers come straight from each ingredient. The trailing blank line
					// and "Total:" row line this column up with the weight columns, which end in a
					// blank line and a total.
					case "ingredientcodes":
						foreach (UserData.Manager.MixIngredient i in qi.MixIngredients) data = data + i.Product.ProductNumber + " \n";
						/// ingredients then space, this is a known area of correction
						data = data + "\n" + (string)(trx)"Total" + ":\n";
						break;
					case "ingredientdescriptions":
						foreach (UserData.Manager.MixIngredient i in qi.MixIngredients)
						{
							data = data + i.Product.ProductDescription + " \n";
						}
						break;
					case "ingredients":
						data += Labels.ConcatProductNumbers(qi.MixIngredients);
						data = data + "\n" + (string)(trx)"Total" + ":\n";
						break;
					case "ingredientweights":
						decimal appliedweight = new decimal(0, 0, 0, false, 1);
						foreach (UserData.Manager.MixIngredient i in qi.MixIngredients)
						{
							appliedweight += i.ActualGrams;
							data = data + i.ActualGrams.ToString("F1") + "\n";
						}
						// The total row adds " g"; weights of 10.0, 5.5 and 2.0 end with "17.5 g".
						data = data + "\n" + appliedweight.ToString("F1") + " g \n";
						break;
					case "ingredientweightscumulative":
						decimal cumulative = new decimal(0, 0, 0, false, 1);
						foreach (UserData.Manager.MixIngredient i in qi.MixIngredients)
						{
							cumulative += i.ActualGrams;
							data = data + cumulative.ToString("F1") + "\n";
						}
						data = data + "\n" + cumulative.ToString("F1") + " g \n";
						break;
					// Produces the same text as ingredientweights: each weight, then a blank line
					// and the total.
					case "noncumulative":
						decimal nc = new decimal(0, 0, 0, false, 1);
						foreach (UserData.Manager.MixIngredient i in qi.MixIngredients)
						{
							nc += i.ActualGrams;
							data = data + i.ActualGrams.ToString("F1") + "\n";
						}
						data = data + "\n" + nc.ToString("F1") + " g \n";
						break;
					case "cumulative":
						decimal cumulativeGrams = new decimal(0, 0, 0, false, 1);
						foreach (UserData.Manager.MixIngredient i in qi.MixIngredients)
						{
							cumulativeGrams += i.ActualGrams;
							data = data + cumulativeGrams.ToString("F1") + "\n";
						}
						data = data + "\n" + cumulativeGrams.ToString("F1") + " g \n";
						break;
					case "priceheader":
						// The non-short-circuit & evaluates both flags; when either is false the
						// header prints as an empty field rather than being skipped.
						if (Account.Settings.UseOwnPricing & ShowPrices)
						{
							data = (string)(trx)"Price";
						}
						break;
					case "price":
						if (Account.Settings.UseOwnPricing & ShowPrices)
						{
							decimal iprice = new decimal(0, 0, 0, false, 1);
							// Each price uses the grams rounded to one decimal; 10.04 g at 0.5
							// plus 5 g at 0.2 gives 10.0 × 0.5 + 5.0 × 0.2 = 6.00. Any ingredient
							// with grams but no price turns the whole result into "n/a".
							foreach (UserData.Manager.MixIngredient c in qi.MixIngredients)
							{
								if ((c.PricePerGram == 0) && (c.ActualGrams > 0))
								{
									iprice = 0;
									break;
								}
								iprice += (c.PricePerGram * Math.Round(c.ActualGrams, 1));
							}
							if (iprice == 0)
							{
								data = "n/a";
								break;
							}
							data = iprice.ToString("F2") + " (" + MixLogic.RegionalSettings.PriceRegion + ")";
						}
						else
						{
							// With pricing off the field is dropped entirely: no tab and no
							// coordinates are added.
							continue;
						}
						break;
					case "informationline1":
						data = qi.OEMCode + ", " + qi.Make;
						break;
					case "informationline2":
						data = qi.ColorDescription;
						if (string.IsNullOrEmpty(qi.Variant) == false)
						{
							data = data + ", " + qi.Variant;
						}
						break;
					case "informationline3":
						data = qi.FormulaCode;
						if (string.IsNullOrEmpty(qi.Variant) == false)
						{
							data = data + ", " + qi.Variant;
						}
						if (qi.ColorBookNumber != "")
						{
							data = data + ", " + qi.ColorBookNumber;
						}
						break;
					case "repairordernumber":
						data = string.Format("{0}", qi.Job.RepairOrderNumber);
						break;
					case "informationline4":
						data = string.Format("{0}, {1} {2}", qi.Solids, (trx)"Layer", qi.Layer).Trim();
						break;
					case "messages":
						data = "";
						break;
					case "comments":
						List<String> CommentList = new List<string>();
						// Sorts qi.MixComments in place by Sequence, so the mix's own list is
						// reordered, not only the printed text.
						qi.MixComments.Sort(SortComments);
						foreach (UserData.Manager.MixComment mc in qi.MixComments)
						{
							CommentList.Add(mc.Comment);
						}
						data = string.Join("\r\n", CommentList.ToArray());
						break;
					case "mixnumber":
						data = (string)(trx)"Mix number" + ": " + qi.MixId.ToString();
						break;
					case "mixinformation":
						if (qi.MixDate != null && qi.MixDate != null)
						{
							data = qi.MixedBy + ", " + qi.MixDate.Value.ToShortDateString();
						}
						break;
					case "voc":
						if (ApplicationIntegration.MixLogix.Settings.ShowVOC)
						{
							bool VOCIsForForceToFinishMix = false;
							// Any status other than UnFinished or Finished makes the VOC
							// calculation use its force-to-finish mode.
							if (qi.MixStatus != UserData.Manager.Mix.eMixStatus.UnFinished && qi.MixStatus != UserData.Manager.Mix.eMixStatus.Finished)
							{
								VOCIsForForceToFinishMix = true;
							}
							switch (RegionalSettings.VOCUom)
							{
								case RegionalSettings.VOCDisplayUOM.GramsPerLiter:
									data = qi.VOC_TotalMixedRate(true, MixLogic.RegionalSettings.OnlyWaterExempt,
										UserData.Manager.Mix.VOCCalcUOM.GramsPerLiter, VOCIsForForceToFinishMix).ToString("N0") + "  g/l";
									break;
								default:
									decimal poundsAndGallons = qi.VOC_TotalMixedRate(true, MixLogic.RegionalSettings.OnlyWaterExempt, UserData.Manager.Mix.VOCCalcUOM.PoundsPerGallon, VOCIsForForceToFinishMix);
									decimal gLiter = poundsAndGallons * 4.5359237M / 0.03785M;
									data = string.Format("{0} lbs/gal, {1} g/l", poundsAndGallons.ToString("N1"), gLiter.ToString("N0"));
									break;
							}

						}
						else
							data = string.Empty;
						break;

					case "vocactual":
						if (ApplicationIntegration.MixLogix.Settings.ShowVOC
							&& ApplicationIntegration.MixLogix.Settings.DisplayMaterialVOC)
						{
							bool VOCIsForForceToFinishMix = false;
							if (qi.MixStatus != UserData.Manager.Mix.eMixStatus.UnFinished && qi.MixStatus != UserData.Manager.Mix.eMixStatus.Finished)
							{
								VOCIsForForceToFinishMix = true;
							}

							decimal matVOC = qi.VOC_GetMaterialVOCForCompleteMix(VOCIsForForceToFinishMix);
							decimal gLiterMatVOC = matVOC * 4.5359237M / 0.03785M;
							data = string.Format("{0} lbs/gal, {1} g/l", matVOC.ToString("F1"), gLiterMatVOC.ToString("F0"));
						}
						else
							data = string.Empty;
						break;

					case "pricegroup":
						data = (string)(trx)"Price Suffix: " + qi.PriceSuffix;
						break;
					case "pricegroupnoheader":
						string PriceSuffixDataOnly = qi.PriceSuffix;
						// A suffix with exactly one ':' prints only the part after it, so
						// "Group:B" prints "B"; any other value prints whole.
						if (PriceSuffixDataOnly.Split(new char[] { ':' }).Length == 2)
						{
							data = PriceSuffixDataOnly.Split(new char[] { ':' })[1];
							break;
						}
						data = PriceSuffixDataOnly;
						break;
					case "mixprice":
						if (Account.Settings.UseOwnPricing & ShowPrices)
						{
							decimal iprice = new decimal(0, 0, 0, false, 1);
							foreach (UserData.Manager.MixIngredient c in qi.MixIngredients)
							{
								if ((c.PricePerGram == 0) && (c.ActualGrams > 0))
								{
									iprice = 0;
									break;
								}
								iprice += (c.PricePerGram * Math.Round(c.ActualGrams, 1));
							}
							if (iprice == 0)
							{
								data = "n/a";
								break;
							}
							data = iprice.ToString("F2");
						}
						else
						{
							continue;
						}
						break;
					// Bracketed static text has its brackets removed, so "[Price:]" becomes
					// "Price:", before the cast through trx. If the result equals "price:"
					// ignoring case, the field is skipped while pricing is off. An empty
					// StaticText prints "Unknown field".
					default:
						if (lf.StaticText != "")
						{
							if (lf.StaticText.IndexOf("[") == 0 && lf.StaticText.LastIndexOf("]") == lf.StaticText.Length - 1)
							{
								/// strip off the beginning [ and the ending ]
								data = lf.StaticText.Substring(1, lf.StaticText.Length - 2);
							}
							else data = lf.StaticText;
							data = (string)(trx)data;
							if (string.Compare(data, "price:", true) == 0)
							{
								if (Account.Settings.UseOwnPricing == false || ShowPrices == false)
								{
									continue;
								}
							}
						}
						else
						{
							data = "Unknown field";
						}
						break;
				}

				// A tab goes before every piece except the first, including after marker tokens
				// and form feeds.
				if (parms.Length > 0) parms.add("\t");
				if (lf.Name.ToLower() == "image" || lf.Name.ToLower() == "line")
				{
					// Image and line fields use the five-part form X~Y~W~H~data, with no font or
					// style values.
					parms.add(lf.XInches + "~" + lf.YInches + "~" + lf.WidthInches + "~" + lf.HeightInches + "~" + data);
				}
				else
				{
					// Text fields use fourteen '~'-separated parts in a fixed order that the
					// reader of this string depends on; the flags print as "True" or "False".
					parms.add(lf.XInches + "~" + lf.YInches + "~" + lf.WidthInches + "~" + lf.HeightInches + "~" + data + "~" + lf.FontSize + "~" + lf.FontName + "~" + lf.LineHeight + "~" + lf.WrapText.ToString() + "~" +
						lf.Justification + "~" + lf.BackgroundColor + "~" + lf.TextColor + "~" + lf.Bold.ToString() + "~" + lf.Underline.ToString());
				}
			}
			return parms.ToString();
		}

		/// <summary>
		/// Orders comments by ascending Sequence for the in-place sort in the comments field.
		/// </summary>
		private static int SortComments(UserData.Manager.MixComment a, UserData.Manager.MixComment b)
		{
			if (a.Sequence < b.Sequence) return -1;
			if (a.Sequence > b.Sequence) return 1;
			return 0;
		}

		/// <summary>
		/// Writes one line per ingredient, ending in " \n"; null or empty input gives an empty
		/// string. When IsLookupUfiCode is on and the brand check passes, codes go through
		/// LookupUfiCode and ingredients with at least 5% of the actual grams also get a rounded
		/// percentage: 95 g and 5 g give "95%" and "5%", while 3 g out of 100 gets no percentage.
		/// </summary>
		private static string ConcatProductNumbers(List<UserData.Manager.MixIngredient> lst)
		{
			if (lst == null || lst.Count == 0) return "";

			StringBuilder sb = new StringBuilder();

			/// the ability to lookup the value of actually lookup the UFI code and substitute it
			/// make this behavior dependent on the type of label and whether or not the ui SiteConfigFile switches
			/// indicate that the mixlogix sqlite database has a UfiCodes table.
			if (IsLookupUfiCode == true
					&& ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.Drabevik)
			{
				decimal percentof = 0;
				decimal GramTotal = 0;
				foreach (UserData.Manager.MixIngredient mi in lst) GramTotal += mi.ActualGrams;

				foreach (UserData.Manager.MixIngredient mi in lst)
				{
					// A zero gram total gives 0%, so no ingredient gets a percentage.
					percentof = GramTotal != 0 ? (mi.ActualGrams * 100.0M) / GramTotal : 0;

					if (percentof >= 5.0M)
						sb.Append(LookupUfiCode(mi.Product.ProductNumber) + " " + percentof.ToString("F0") + "% \n");
					else
						sb.Append(LookupUfiCode(mi.Product.ProductNumber) + " \n");
				}
			}
			else
			{
				foreach (UserData.Manager.MixIngredient mi in lst) sb.Append(mi.Product.ProductNumber + " \n");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Returns the UfiCode of the first UfiCodes row matching the product number. No row, or
		/// any exception during the lookup, returns the product number unchanged.
		/// </summary>
		private static string LookupUfiCode(string productNumber)
		{
			/// some ingredients have a unique UFI code,
			/// which allows us to substitute the Product Number for their ufi code.
			try
			{
				/// the database either is not setup for ufi codes, or does not have the productNumber as a valid UFI code, so it get sits bypassed
				MixLogicData.Manager.UfiCodes ufic = MixLogicData.Manager.UfiCodes.SelectFirst(null, null, productNumber, null, null);
				if (ufic != null) return ufic.UfiCode;
			}
			catch
			{
			}
			/// return the product number unchanged.
			return productNumber;
		}
	}
}
