/*
 * Turns a SearchCustomColor of criteria into a contains-style query over custom colour application
 * rows, and maps each returned row to a ResultsCustomColor. The criteria are first copied to a
 * fresh SearchCustomColor and empty values are set to null on that copy. Under the Toyota brand
 * configuration, five more criteria are added to both the copy and the query parameters. When
 * nothing matches, the caller gets an empty list, not null.
 */
using System.Collections.Generic;
using System.Linq;
using ConfigurationSettings;
using UserData;
using static UserData.Manager;

namespace MixLogic.CustomColor.UData
{
	/// <summary>
	/// Builds the custom colour search and maps matching rows to result models.
	/// </summary>
	class ResultsCustomColor
	{
		/// <summary>
		/// SearchCriteria must not be null. Only the criteria copied below are read, so Year and
		/// DatabaseId play no part.
		/// </summary>
		public static List<Models.ResultsCustomColor> SearchCustomColor(Models.SearchCustomColor SearchCriteria)
		{
			// Working on a copy keeps the nulling below from changing the caller's object or
			// raising its change notifications.
			var searchTerm = new Models.SearchCustomColor()
			{
        ColorDescription = SearchCriteria.ColorDescription,
        Customer = SearchCriteria.Customer,
        FormulaNumber = SearchCriteria.FormulaNumber,
        Make = SearchCriteria.Make,
        Model = SearchCriteria.Model,
        OEMCode = SearchCriteria.OEMCode,
        AltCode = SearchCriteria.AltCode,
        SprayoutCardNumber = SearchCriteria.SprayoutCardNumber				
			};

			// Paint system, layer and formula prefix/suffix are only searched under the Toyota
			// brand configuration; elsewhere they stay unset.
			if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.Toyota)
			{
				// Each Toyota criterion is copied and then nulled if empty, the same rule applied
				// to the common criteria below.
				searchTerm.PaintSystem = SearchCriteria.PaintSystem;
				if (string.IsNullOrEmpty(searchTerm.PaintSystem))
					searchTerm.PaintSystem = null;
				searchTerm.Layer = SearchCriteria.Layer;
				if (string.IsNullOrEmpty(searchTerm.Layer))
					searchTerm.Layer = null;
				searchTerm.LayerDescription = SearchCriteria.LayerDescription;
				if (string.IsNullOrEmpty(searchTerm.LayerDescription))
					searchTerm.LayerDescription = null;
				searchTerm.FormulaPrefix = SearchCriteria.FormulaPrefix;
				if (string.IsNullOrEmpty(searchTerm.FormulaPrefix))
					searchTerm.FormulaPrefix = null;
				searchTerm.FormulaSuffix = SearchCriteria.FormulaSuffix;
				if (string.IsNullOrEmpty(searchTerm.FormulaSuffix))
					searchTerm.FormulaSuffix = null;
			}
			
			// Empty criteria become null so they are left out of the query instead of matching the
			// empty string.
			if(string.IsNullOrEmpty(searchTerm.ColorDescription))
				searchTerm.ColorDescription = null;
			if(string.IsNullOrEmpty(searchTerm.Customer))
				searchTerm.Customer = null;
			if(string.IsNullOrEmpty(searchTerm.SprayoutCardNumber))
				searchTerm.SprayoutCardNumber = null;
			if(string.IsNullOrEmpty(searchTerm.FormulaNumber))
				searchTerm.FormulaNumber = null;
			if(string.IsNullOrEmpty(searchTerm.Make))
				searchTerm.Make = null;
			if(string.IsNullOrEmpty(searchTerm.Model))
				searchTerm.Model = null;
			if(string.IsNullOrEmpty(searchTerm.OEMCode))
				searchTerm.OEMCode = null;
			if(string.IsNullOrEmpty(searchTerm.AltCode))
				searchTerm.AltCode = null;	
			if (string.IsNullOrEmpty(searchTerm.SprayoutCardNumber))
				searchTerm.SprayoutCardNumber = null;	

			// Stays empty, never null, when the query returns no rows.
			var results = new List<Models.ResultsCustomColor>();

            // Each present term is wrapped in "*" for a contains match, e.g. "RED" becomes
            // "*RED*"; null leaves the filter off.
            var parameters = new SearchCustomApplicationColor.SelectParams()
            {
                SprayoutCardNumber = searchTerm.SprayoutCardNumber == null ? null : "*" + searchTerm.SprayoutCardNumber + "*",
                OEMCode = searchTerm.OEMCode == null ? null : "*" + searchTerm.OEMCode + "*",
                AlternateOEMCode = searchTerm.AltCode == null ? null : "*" + searchTerm.AltCode + "*",
                ColorDescription = searchTerm.ColorDescription == null ? null : "*" + searchTerm.ColorDescription + "*",
                Model = searchTerm.Model == null ? null : "*" + searchTerm.Model + "*",
                Make = searchTerm.Make == null ? null : "*" + searchTerm.Make + "*",
                FormulaNumber = searchTerm.FormulaNumber == null ? null : "*" + searchTerm.FormulaNumber + "*",
                Customer = searchTerm.Customer == null ? null : "*" + searchTerm.Customer + "*"
            };

            // The criterion named PaintSystem filters on PaintSystemNumber. For example, "P1" is
            // sent as "*P1*" against the number, not against the description.
            if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.Toyota)
            {
                parameters.PaintSystemNumber = searchTerm.PaintSystem == null ? null : "*" + searchTerm.PaintSystem + "*";
                parameters.Layer = searchTerm.Layer == null ? null : "*" + searchTerm.Layer + "*";
                parameters.LayerDescription = searchTerm.LayerDescription == null ? null : "*" + searchTerm.LayerDescription + "*";
                parameters.FormulaPrefix = searchTerm.FormulaPrefix == null ? null : "*" + searchTerm.FormulaPrefix + "*";
                parameters.FormulaSuffix = searchTerm.FormulaSuffix == null ? null : "*" + searchTerm.FormulaSuffix + "*";

            }

			// One result per matching application row, so a colour with several applications can
			// appear several times.
			foreach (var sac in SearchCustomApplicationColor.Select(parameters))
			{
				// CustomColorNumber and DatabaseId both take the colour's id, not the application
				// row's id, and LoadCustomColor uses CustomColorNumber to fetch the colour for
				// editing.
				var cc = new Models.ResultsCustomColor()
				{
					AlternateOEMCode = sac.AlternateOEMCode,
					ApplicationLocation = sac.ApplicationLocation,
					ColorDescription = sac.ColorDescription,
					ColorFamily = sac.ColorFamily,
					CustomColorNumber = sac.CustomColorId,
					Customer = sac.Customer,
					EndYear = sac.EndYear,
					StartYear = sac.StartYear,
					FormulaNumber = sac.FormulaNumber,
					FormulaPrefix = sac.FormulaPrefix,
					FormulaSuffix = sac.FormulaSuffix,
					Layer = sac.Layer,
					LayerDescription = sac.LayerDescription,
					Make = sac.Make,
					Model = sac.Model,
					Notes = sac.Notes,
					OEMCode = sac.OEMCode,
					PaintSystemDescription = sac.PaintSystemDescription,
					PaintSystemNumber = sac.PaintSystemNumber,
					SprayoutCardNumber = sac.SprayoutCardNumber,
					Usage = sac.Usage,
					VehicleInfo = sac.VehicleInfo,
                    DatabaseId = sac.CustomColorId,
                    ImportNotes = sac.ImportNotes,
                    RevisionDate = sac.RevisionDate
				};

				results.Add(cc);
			}

			// Rows come back in whatever order the query returns them, since no sort is applied
			// here.
			return results;
		}
	}
}
