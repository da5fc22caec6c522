/*
 * Moves custom color data between the UserData.Manager records and the edit models, in both
 * directions. Load methods read the records for one color and return a model, or a container model
 * whose Items hold one entry per record. SaveCustomColor writes the color and its ingredients and
 * puts the committed id back into the model's DatabaseId. SaveCustomColorComment,
 * SaveCustomColorDescription and SaveCustomColorApplication all key their rows on that DatabaseId,
 * so for a new color they must run after SaveCustomColor. Paint system lists and toner lists are
 * returned sorted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using MixLogic.CustomColor.Models;
using UserData;
using static UserData.Manager;

namespace MixLogic.CustomColor.UData
{
	class EditCustomColor
	{
		/// <summary>
		/// Copies every custom paint system into a model and sorts the list by description using
		/// culture-aware string comparison.
		/// </summary>
		public static List<Models.EditCustomColor_PaintSystems> PaintSystems()
		{
			var results = new List<Models.EditCustomColor_PaintSystems>();
			foreach (var paintsystems in CustomPaintSystem.Select(new CustomPaintSystem.SelectParams()))
			{
				var paintSystem = new Models.EditCustomColor_PaintSystems();
				paintSystem.PaintSystemDescription = paintsystems.PaintSystemDescription;
				paintSystem.PaintSystemNumber = paintsystems.PaintSystemNumber;
				results.Add(paintSystem);
			}

			results.Sort(ComparePaintSystems);

			return results;
		}

		/// <summary>
		/// Returns the products of one paint system, sorted by product number; CombinedDescription
		/// joins number and description, so number "A1" with description "White" gives "A1 -
		/// White".
		/// </summary>
		public static List<Models.EditCustomColor_Toners> GetToners(string PaintSystemNumber)
		{
			var results = new List<Models.EditCustomColor_Toners>();
			var parameters = new SearchCustomPaintSystemProducts.SelectParams();
			parameters.PaintSystemNumber = PaintSystemNumber;
			foreach (var SearchCustomPaintSystemProducts in SearchCustomPaintSystemProducts.Select(parameters))
			{
				results.Add(new Models.EditCustomColor_Toners() { CombinedDescription = SearchCustomPaintSystemProducts.ProductNumber + " - " + SearchCustomPaintSystemProducts.ProductDescription, ProductDescription = SearchCustomPaintSystemProducts.ProductDescription, ProductNumber = SearchCustomPaintSystemProducts.ProductNumber });
			}

			results.Sort(CompareToners);

			return results;
		}

		static int ComparePaintSystems(Models.EditCustomColor_PaintSystems a, Models.EditCustomColor_PaintSystems b)
		{
			return string.Compare(a.PaintSystemDescription, b.PaintSystemDescription);
		}

		static int CompareToners(Models.EditCustomColor_Toners a, Models.EditCustomColor_Toners b)
		{
			return string.Compare(a.ProductNumber, b.ProductNumber);
		}

        /// <summary>
        /// Returns null when no color with the selected number exists. CustomColorId.Value throws
        /// if the record has no id.
        /// </summary>
        public static Models.EditCustomColor LoadCustomColor(Models.ResultsCustomColor selecteditem)
        {
            var customColor = UserData.Manager.CustomColor.SelectOne(selecteditem.CustomColorNumber);
            if (customColor != null)
            {
                var ecc = new Models.EditCustomColor()
                {
                    DatabaseId = customColor.CustomColorId.Value,
                    Layer = customColor.Layer,
                    LayerDescription = customColor.LayerDescription,
                    Notes = customColor.Notes,
                    PaintSystemDescription = customColor.PaintSystemDescription,
                    PaintSystemNumber = customColor.PaintSystemNumber,
                    SprayoutCardNumber = customColor.SprayoutCardNumber,
                    FormulaNumber = customColor.FormulaNumber,
                    FormulaPrefix = customColor.FormulaPrefix,
                    FormulaSuffix = customColor.FormulaSuffix,
                    RevisionDate = customColor.RevisionDate
                };

                // A missing date or DateTime.MinValue becomes today's date, so the later save,
                // which reads RevisionDate.Value, has a value to use.
                if (!ecc.RevisionDate.HasValue || ecc.RevisionDate.Value == DateTime.MinValue)
                    ecc.RevisionDate = DateTime.Now.Date;

                foreach (var cci in customColor.CustomColorIngredients)
                {
                    var ingredient = new Models.EditCustomColor_Ingredient()
                    {
                        Grams = cci.GramWeight,
                        ProductDescription = cci.ProductDescription,
                        ProductNumber = cci.ProductNumber,
                        Sequence = cci.Sequence
                    };
                    ecc.Ingredients.Add(ingredient);
                }

                // Puts the ingredients in ascending Sequence order, which SaveCustomColor later
                // matches against stored ingredients by position.
                ecc.Ingredients.Sort(CompareIngredients);
                return ecc;
            }
            return null;
        }

        /// <summary>
        /// The returned object is only a container: its own fields stay at their defaults, and each
        /// stored application becomes one entry in its Items with Delete false.
        /// </summary>
        public static Models.EditCustomColor_Application LoadApplications(Models.EditCustomColor ecc)
        {
            var app = new Models.EditCustomColor_Application();

            var parameters = new SearchCustomApplicationColor.SelectParams();
            parameters.CustomColorId = ecc.DatabaseId;

            foreach (var modApp in SearchCustomApplicationColor.Select(parameters))
            {
                var edittingApp = new Models.EditCustomColor_Application()
                {
                    AlternateOEMCode = modApp.AlternateOEMCode,
                    ApplicationLocation = modApp.ApplicationLocation,
                    ColorDescription = modApp.ColorDescription,
                    ColorFamily = modApp.ColorFamily,
                    Customer = modApp.Customer,
                    EndYear = modApp.EndYear,
                    StartYear = modApp.StartYear,
                    Make = modApp.Make,
                    Model = modApp.Model,
                    OEMCode = modApp.OEMCode,
                    Usage = modApp.Usage,
                    VehicleInfo = modApp.VehicleInfo,
                    DatabaseId = modApp.CustomColorApplicationId
                };

                app.Items.Add(edittingApp);
            }

            return app;
        }        

        /// <summary>
        /// Builds a container whose Items holds one comment per stored record;
        /// CustomColorCommentId.Value throws on a record with no id.
        /// </summary>
        public static Models.EditCustomColor_Comment LoadComments(Models.EditCustomColor ecc)
        {
            var comment = new Models.EditCustomColor_Comment();

            var parameters = new CustomColorComment.SelectParams();
            parameters.CustomColorId = ecc.DatabaseId;

            foreach (var modComment in CustomColorComment.Select(parameters))
            {
                var edittingComment = new Models.EditCustomColor_Comment()
                {
                    Comment = modComment.Comment,
                    Sequence = modComment.Sequence,
                    DatabaseId = modComment.CustomColorCommentId.Value
                };

                comment.Items.Add(edittingComment);
            }

            return comment;
        }

		/// <summary>
		/// Builds a container whose Items holds one description per stored record, keyed by the
		/// record's id.
		/// </summary>
		public static Models.EditCustomColor_Description LoadColorDescriptions(Models.EditCustomColor ecc)
		{
			var description = new Models.EditCustomColor_Description();

			var parameters = new CustomColorDescription.SelectParams();
			parameters.CustomColorId = ecc.DatabaseId;

			foreach (var modDescription in CustomColorDescription.Select(parameters))
			{
                var edittingDescription = new Models.EditCustomColor_Description()
				{
					ColorDescription = modDescription.ColorDescription,
					DatabaseId = modDescription.CustomColorDescriptionId.Value
				};

				description.Items.Add(edittingDescription);
			}

			return description;
		}

        /// <summary>
        /// Loads the stored color when the model has an id and creates a new record when the id is
        /// 0 or no record is found. The model's ingredients are then rewritten to match
        /// lstNewToners, optional translation files are applied, and the color is committed. After
        /// that, each ingredient updates or adds a stored ingredient at its position.
        /// </summary>
        public static UserData.Manager.CustomColor SaveCustomColor(Models.EditCustomColor CustomColor, List<Models.EditCustomColor_Toners> lstNewToners)
        {
            UserData.Manager.CustomColor cc = null;
            if (CustomColor.DatabaseId != 0)
            {
                cc = UserData.Manager.CustomColor.SelectOne(CustomColor.DatabaseId);
            }

            if (cc == null)
            {
                cc = new UserData.Manager.CustomColor();
            }

			// translate paintsystem / products (used for converting vista custom color/formula import data)
			string pstranslationfile = string.Format(@".\CustomColorTranslate\CustomPaintSystemTranslate_{0}.txt", CustomColor.PaintSystemNumber);
			string pttranslationfile = string.Format(@".\CustomColorTranslate\CustomProductTranslate_{0}.txt", CustomColor.PaintSystemNumber);

			var newingredients = new List<Models.EditCustomColor_Ingredient>();

			int tonerindex = 0;
			foreach (var toner in lstNewToners)
			{
					// update if the toner index is less then the count of ingredients, otherwise add a new one
					if (tonerindex < CustomColor.Ingredients.Count)
					{
						CustomColor.Ingredients[tonerindex].ProductNumber = toner.ProductNumber;
						CustomColor.Ingredients[tonerindex].ProductDescription = toner.ProductDescription;
						CustomColor.Ingredients[tonerindex].Grams = toner.GramWeight;
						CustomColor.Ingredients[tonerindex].Sequence = tonerindex;
					}
					else
					{
						CustomColor.Ingredients.Add(new Models.EditCustomColor_Ingredient()
						{
							DatabaseId = 0,
							Deleted = false,
							Grams = toner.GramWeight,
							ProductDescription = toner.ProductDescription,
							ProductNumber = toner.ProductNumber,
							Sequence = tonerindex
						});
					}
				tonerindex += 1;
			}
			if (CustomColor.Ingredients.Count > tonerindex)
				CustomColor.Ingredients.RemoveRange(tonerindex, CustomColor.Ingredients.Count - tonerindex);

			// Snapshot of the ingredient objects themselves, used to refill the list after the
			// paint system translation.
			newingredients.AddRange(CustomColor.Ingredients);

			if (System.IO.File.Exists(pstranslationfile))
			{
				using (StreamReader sr = new StreamReader(pstranslationfile))
				{
					// get the new paint system numbers and description
					var paintsystems = sr.ReadLine().Split('\t');
					CustomColor.PaintSystemNumber = paintsystems[0];
					CustomColor.PaintSystemDescription = paintsystems[1];

				}
				CustomColor.Ingredients.Clear();
				CustomColor.Ingredients.AddRange(newingredients);

			}

			if (System.IO.File.Exists(pttranslationfile))
			{
				// load the translate file into a dictionary
				Hashtable translateItems = new Hashtable();
				// Each line is tab-split and keyed by its first field. A duplicate key makes
				// Hashtable.Add throw, and a matched line with fewer than three fields throws when
				// its new number and description are read.
				using (StreamReader sr = new StreamReader(pttranslationfile))
				{
					string row;
					while ((row = sr.ReadLine()) != null)
					{
						var rowitems = row.Split('\t');
						translateItems.Add(rowitems[0], rowitems);
					}
				}
				foreach (var ingredient in CustomColor.Ingredients)
				{
					if (translateItems.ContainsKey(ingredient.ProductNumber))
					{
						string[] tranlateItem = (string[])translateItems[ingredient.ProductNumber];
						ingredient.ProductNumber = tranlateItem[1];
						ingredient.ProductDescription = tranlateItem[2];
					}
				}
			}

            // Copied after translation, so a translated paint system number and description are
            // what get stored.
            cc.PaintSystemNumber = CustomColor.PaintSystemNumber;
            cc.PaintSystemDescription = CustomColor.PaintSystemDescription;
            cc.Layer = CustomColor.Layer;
            cc.LayerDescription = CustomColor.LayerDescription;
            cc.Notes = CustomColor.Notes;
            cc.SprayoutCardNumber = CustomColor.SprayoutCardNumber;
            cc.FormulaNumber = CustomColor.FormulaNumber;
            cc.FormulaPrefix = CustomColor.FormulaPrefix;
            cc.FormulaSuffix = CustomColor.FormulaSuffix;
            // Throws if RevisionDate is null; LoadCustomColor always fills it for colors it loads.
            cc.RevisionDate = CustomColor.RevisionDate.Value.Date;

            // Deletes stored ingredients at positions from the new toner count onward. For
            // example, 5 stored and 3 toners deletes the records at positions 3 and 4.
            for (int idx = tonerindex; idx < cc.CustomColorIngredients.Count; idx++)
                UserData.Manager.CustomColorIngredient.Delete(cc.CustomColorIngredients[idx].CustomColorIngredientId, null, null, null, null, null);

            // The color is committed before its ingredients, so its CustomColorId can be read for
            // the new ingredient records and for the model's DatabaseId.
            cc.Commit();
            CustomColor.DatabaseId = cc.CustomColorId.Value;

            // Sequence equals the ingredient's list index (set above), so it picks the stored
            // ingredient at the same position. Existing ones are updated in place; beyond the
            // stored count a new record is added. The color is committed after each ingredient.
            foreach (var ingredient in CustomColor.Ingredients)
            {
                if (ingredient.Sequence < cc.CustomColorIngredients.Count)
                {
                    cc.CustomColorIngredients[ingredient.Sequence].GramWeight = ingredient.Grams;
                    cc.CustomColorIngredients[ingredient.Sequence].ProductDescription = ingredient.ProductDescription;
                    cc.CustomColorIngredients[ingredient.Sequence].ProductNumber = ingredient.ProductNumber;
                    cc.CustomColorIngredients[ingredient.Sequence].Sequence = ingredient.Sequence;

                    cc.Commit();
                }
                else
				{
					var ci = new UserData.Manager.CustomColorIngredient();
					ci.CustomColorId = cc.CustomColorId.Value;
					ci.ProductDescription = ingredient.ProductDescription;
					ci.ProductNumber = ingredient.ProductNumber;
					ci.Sequence = ingredient.Sequence;
					ci.GramWeight = ingredient.Grams;
					
					cc.CustomColorIngredients.Add(ci);
                    
					cc.Commit();
                }
            }
            return cc;
        }

        /// <summary>
        /// Deletes flagged comments that were already stored, skips flagged ones that never were
        /// (DatabaseId 0), and commits every other comment against the color's DatabaseId, sending
        /// a null id for new ones.
        /// </summary>
        public static void SaveCustomColorComment(Models.EditCustomColor CustomColor, Models.EditCustomColor_Comment eccc)
        {
            foreach (var comment in eccc.Items)
            {
                if (comment.Delete)
                {
                    // Delete the record in the database
                    if (comment.DatabaseId != 0)
                    {
                        UserData.Manager.CustomColorComment.Delete(comment.DatabaseId, null, null, null);
                    }
                }
                else
                {
                    var cc = new UserData.Manager.CustomColorComment()
                    {
                        Comment = comment.Comment,
                        CustomColorCommentId = comment.DatabaseId == 0 ? null : comment.DatabaseId,
                        CustomColorId = CustomColor.DatabaseId,
                        NeedsCommit = true
                    };
                    cc.Commit();
                }
            }
        }

		/// <summary>
		/// Same pattern as the comment save: flagged rows with an id are deleted, flagged new rows
		/// are skipped, and the rest are committed with a null id when DatabaseId is 0.
		/// </summary>
		public static void SaveCustomColorDescription(Models.EditCustomColor CustomColor, Models.EditCustomColor_Description eccd)
		{
			foreach (var description in eccd.Items)
			{
				if (description.Delete)
				{
					// Delete the record in the database
					if (description.DatabaseId != 0)
					{
						UserData.Manager.CustomColorDescription.Delete(description.DatabaseId, null, null);
					}
				}
				else
				{
					var cd = new UserData.Manager.CustomColorDescription()
					{
						ColorDescription = description.ColorDescription,
                        CustomColorDescriptionId = description.DatabaseId == 0 ? null : description.DatabaseId,
                        CustomColorId = CustomColor.DatabaseId,
                        NeedsCommit = true
					};
					cd.Commit();
				}
			}
		}

        public static void SaveCustomColorApplication(Models.EditCustomColor CustomColor, Models.EditCustomColor_Application app)
        {
            foreach (var application in app.Items)
            {
                if (application.Delete)
                {
                    // Delete the record in the database
                    if (application.DatabaseId != 0)
                    {
                        // The link between color and application is deleted before the application
                        // record itself.
                        UserData.Manager.ApplicationToColor.Delete(null, CustomColor.DatabaseId, application.DatabaseId);
                        UserData.Manager.CustomColorApplication.Delete(application.DatabaseId, null, null, null, null, null, null, null, null, null, null, null, null);
                    }
                }
                else
                {
                    // Captured before Commit, because only a new application needs a link row to
                    // the color.
                    var newApp = application.DatabaseId == 0;


                    var ca = new UserData.Manager.CustomColorApplication()
                    {
                        AlternateOEMCode = application.AlternateOEMCode,
                        ApplicationLocation = application.ApplicationLocation,
                        ColorDescription = application.ColorDescription,
                        ColorFamily = application.ColorFamily,
                        Customer = application.Customer,
                        CustomColorApplicationId = application.DatabaseId == 0 ? null : application.DatabaseId,
                        EndYear = application.EndYear,
                        Make = application.Make,
                        Model = application.Model,
                        OEMCode = application.OEMCode,
                        StartYear = application.StartYear,
                        Usage = application.Usage,
                        VehicleInfo = application.VehicleInfo,
                        NeedsCommit = true
                    };
                    ca.Commit();

                    if (newApp)
                    {
                        // Uses the id that Commit set on the new application record to create its
                        // link to this color.
                        UserData.Manager.ApplicationToColor.Insert(CustomColor.DatabaseId, ca.CustomColorApplicationId);
                    }
                }
            }
        }

        /// <summary>
        /// Orders ingredients by ascending Sequence; equal values compare as 0, and List.Sort may
        /// then leave them in any order.
        /// </summary>
        static int CompareIngredients(Models.EditCustomColor_Ingredient a, Models.EditCustomColor_Ingredient b)
        {
            if (a.Sequence < b.Sequence) return -1;
            else if (a.Sequence > b.Sequence) return 1;
            return 0;
        }
    }
}
