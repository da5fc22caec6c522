/*
 * Translates English UI text into the current language through a cache filled from the
 * tab-separated Translations.ini file. GetTrx is reached through the static helpers or the shared
 * instance. It first swaps some OmniEdge header names, then lowercases and trims the text, loads
 * the cache if it is empty, and returns the stored translation or else the English text. Setting
 * CurrentLanguage to a different name clears the cache, so the next lookup reloads the file. Each
 * load also records the language names found in the file.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Globalization;
using ConfigurationSettings;

namespace Translation
{
	public class Translator
	{
		public static Translator CurrentTranslator = new Translator();

		public static string Trx(string english)
		{
			return CurrentTranslator.GetTrx(english);
		}

		public static string TranslatedText(string english)
		{
			return CurrentTranslator.GetTrx(english);
		}

		/// <summary>
		/// Holds the lowercased, trimmed English key mapped to translated text for CurrentLanguage
		/// only; when it is empty, GetTrx triggers a reload.
		/// </summary>
		static System.Collections.Hashtable htTranslate = new System.Collections.Hashtable();

		static string m_CurrentLanguage = String.Empty;

		internal static List<string> Languages = new List<string>();

		/// <summary>
		/// Maps the UI culture's two-letter code to the language's own name, for example fr gives
		/// Français; any code not listed returns an empty string.
		/// </summary>
		public static string GetUILanguage()
		{
			CultureInfo ci = CultureInfo.CurrentUICulture;
			
			switch (ci.TwoLetterISOLanguageName)
			{
				case "en":
					return "English";
				case "de":
					return "Deutsch";
				case "es":
					return "Español";
				case "fr":
					return "Français";
				case "it":
					return "Italiano";
				case "nl":
					return "Nederlands";
                case "pl":
                    return "Polski";
				case "pt":
					return "Português";
				case "sv":
					return "Svensk";
                case "el":
                    return "ελληνικά";
                case "ru":
                    return "русский";
            }

			return String.Empty;
		}

		public static string CurrentLanguage
		{
			get
			{
				return m_CurrentLanguage;
			}
			set
			{
				// The comparison ignores case, so a change of letter case alone keeps the cache;
				// any other change empties it, and the next GetTrx reloads the file for the new
				// language.
				if (String.Compare(m_CurrentLanguage, value, true) != 0)
				{
					m_CurrentLanguage = value;
					htTranslate.Clear();
				}
			}
		}

		/// <summary>
		/// Builds a new sorted list of the languages found so far and adds English if it is
		/// missing; before any load the list holds only English.
		/// </summary>
		public static List<string> AvailableLanguages
		{
			get
			{
				List<string> list = new List<string>();

				bool isFoundEnglish = false;
				foreach (string s in Languages)
				{
					if (String.Compare(s, "English", true) == 0)
					{
						isFoundEnglish = true;
					}
					list.Add(s);
				}

				if (!isFoundEnglish)
				{
					list.Add("English");
				}

				list.Sort();

				return list;
			}
		}

        /// <summary>
        /// Only lines with exactly six tab-separated fields are used: index 2 is the language,
        /// index 4 the English key and index 5 the translation. The first entry for a key wins, and
        /// blank translations are not stored, so those lookups fall back to English.
        /// </summary>
        static void LoadTranslations()
        {
            htTranslate.Clear();

            if (!File.Exists("Translations.ini")) return;

            using (new Internationalization.SoftwareCulture())
            {
                using (StreamReader sr = new StreamReader("Translations.ini"))
                {
                    string line = null;
                    while ((line = sr.ReadLine()) != null)
                    {
                        string[] parts = line.Split('\t');
                        if (parts.Length == 6)
                        {
                            if (!Languages.Contains(parts[2]))
                            {
                                if (String.Compare(parts[2], "ztest", true) != 0)  // Do not include the ztest language
                                {
                                    Languages.Add(parts[2]);
                                }
                            }
                            if (String.Compare(parts[2], CurrentLanguage, true) == 0)
                            {
                                string key = parts[4].ToLower().Trim();
                                if (!htTranslate.ContainsKey(key))
                                {
                                    if (parts[5].Trim().Length > 0)
                                    {
                                        htTranslate.Add(key, parts[5].Trim());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            Languages.Sort();
        }

        // Conversion from 3.4 to OmniEdge: The Tones and Chips screen was showing the wrong 
        // text for required headers(Section 2, 2.5, and Section 3)
        readonly string[,] MATRIXEDGE_REPLACE_KEYS = {
            //3.4					4.0
            //CALLER				MATRIXEDGE
            { "Formula Code",		"Formula Number" }
            , { "Navigator #",		"Chip Number" }
            , { "Navigator Number",	"Chip Location" }
            , { "Mix Number",		"Batch Number" }
			, { "Color Description", "Color Name" }
        };

		public string GetTrx(string english)
		{
			if (english == null) return null;
            string text;

            // OmniEdge conversion
            if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.OmniEdge)
			{
                for (int i = 0; i < MATRIXEDGE_REPLACE_KEYS.GetLength(0); i++)
                {
                    // Matching trims the input and ignores case, so " mix number " becomes Batch
                    // Number, which is then translated like any other text.
                    if (String.Compare(english.ToLower().Trim(), MATRIXEDGE_REPLACE_KEYS[i, 0].ToLower(), true) == 0)
                    {
                        english = MATRIXEDGE_REPLACE_KEYS[i, 1];
                        break;
                    }
                }
			}
            string language = CurrentLanguage;

			// With no language set, the text, possibly swapped above, is returned as is and the
			// file is never read.
			if (String.IsNullOrEmpty(language)) return english;

			text = english.ToLower().Trim();

			// The lock serializes the empty check and the load, so concurrent first lookups do not
			// both fill the table.
			lock (htTranslate)
			{
				if (htTranslate.Count == 0)
				{
					LoadTranslations();
				}
			}

			// The key is normalized the same way as in LoadTranslations; on a miss, the English
			// text keeps its original case and spacing.
			if (htTranslate.ContainsKey(text))
			{
				return (string)htTranslate[text];
			}
			return english;
		}
	}
}
