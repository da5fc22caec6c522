/*
 * Searches usage records for a set of criteria and shows the matches in a grid. Run trims the
 * criteria. If keywords are present, each word is sorted into one field, and the keyword fields
 * override the form values. Blank criteria become null before the query, and a second query
 * without the description is tried when the first finds nothing. Depending on the count and the
 * kind of result, Run either hands over to NoResults, AccentColors or Variants, or renders the
 * grid. Later grid actions go to View_OnAction. Edits collected in resultChanges are saved on
 * Save, and the search is then rerun with originalSearchForm.
 */
using System.Collections.Generic;
using System.Linq;
using MVC;
using ConfigurationSettings;
using Equin.ApplicationFramework;
using System.ComponentModel;

namespace MixLogic.ColorSearch.Controllers
{
    /// <summary>
    /// Lists usage matches for the given criteria. It may skip straight to NoResults, AccentColors
    /// or Variants when the result is clear. For the DRAREBEX brand it tracks cell edits so they can
    /// be saved.
    /// </summary>
    class UsageResults : Controller
    {
		/// <summary>
		/// Holds the region chosen in the CoatingsOnline region filter; ApplyRegionNameFilter reads
		/// it.
		/// </summary>
		Models.UsageResults_RegionNamesSelect RegionNameSelect = new Models.UsageResults_RegionNamesSelect();

        public Models.UsageResults SelectedUsage { get; set; }

        BindingListView<Models.UsageResults> usageResultList { get; set; }
        /// <summary>
        /// Edited rows waiting to be saved, with at most one entry for each row object.
        /// </summary>
        List<Models.UsageResults> resultChanges = new List<Models.UsageResults>();
        /// <summary>
        /// Static, so these are shared by every UsageResults instance, including the one created
        /// again after Save.
        /// </summary>
        public static int SelectedIndex { get; set; }
        public static List<Models.UsageResults> originalUsageResult { get; set; }
        /// <summary>
        /// Kept so that a save can rerun the same search.
        /// </summary>
        Models.SearchForm originalSearchForm = new Models.SearchForm();

        /// <summary>
        /// Joins a year range: (1998, 2003) gives "1998-2003", (1998, null) gives "1998-", (null,
        /// 2003) gives "2003", and (null, null) gives "".
        /// </summary>
        private string FormatYears(int? start, int? end)
        {
            // Check both years filled in
            if (start.HasValue && end.HasValue && start != null && end != null)
            {
                return string.Format("{0}-{1}", start, end);
            }
            else if (start.HasValue && start != null)
            {
                return string.Format("{0}-", start);
            }
            else if (end.HasValue && end != null)
            {
                return string.Format("{0}", end);
            }

            return string.Empty;
        }

        public WorkFlow WorkFlow { get; set; }

        /// <summary>
        /// Every string field of modelSearchForm must be non-null, since each one is trimmed; Clear
        /// in the search form keeps them as empty strings.
        /// </summary>
        public ControllerStatus Run(WorkFlow WorkFlow, Models.SearchForm modelSearchForm)
        {
            this.WorkFlow = WorkFlow;
            originalSearchForm = modelSearchForm;
            
            Views.UsageResultsNormal View = new Views.UsageResultsNormal();
            this.View = View;
            View.OnAction += new ActionEventHandler(View_OnAction);

            Models.UsageResults Model = new Models.UsageResults();
            this.Model = Model;

            string manufacturer = modelSearchForm.Manufacturer.Trim();
            string ownerColorCode = modelSearchForm.OwnerColorCode.Trim();
            string ownerColorCode_1 = modelSearchForm.OwnerColorCode_1.Trim();
            string ownerColorCode_2 = modelSearchForm.OwnerColorCode_2.Trim();
			string year = modelSearchForm.Year.Trim();
            string description = modelSearchForm.Description.Trim();
            string location = modelSearchForm.Location.Trim();
            string formulaCode = modelSearchForm.FormulaCode.Trim();
			string navigatorNumber = modelSearchForm.ColorChipNumber.Trim();
            string model = modelSearchForm.Model.Trim();
            string colorFamily = modelSearchForm.ColorFamily.Trim();
            string paintSystemNumber = modelSearchForm.PaintSystemNumber.Trim();


			// When keywords are entered, they replace most of the typed criteria; model, colour
			// family, paint system and the second owner code keep their form values.
			if ( modelSearchForm.KeyWords.Length > 0)
            {
                string kw = modelSearchForm.KeyWords;

                // The location is taken from the keywords first and removed from a lower-cased
                // copy, so the remaining words are matched in lower case.
                location = Data.SearchForm.ExtractPosition(modelSearchForm.KeyWords);
                if (location.Length > 0)
                {
                    kw = kw.ToLower().Replace(location.ToLower(), "");
                }

                // Splitting on single spaces can give empty parts when there are repeated spaces;
                // those parts are skipped below.
                string[] parts = kw.Split(' ');

                manufacturer = string.Empty;
                ownerColorCode = string.Empty;
                ownerColorCode_1 = string.Empty;
				year = string.Empty;
                description = string.Empty;
                formulaCode = string.Empty;
                navigatorNumber = string.Empty;
                // A found location alone counts as a match.
                bool anythingMatched = location.Length > 0;
                for (int i = 0; i < parts.Length; i++)
                {
                    // trim
                    parts[i] = parts[i].Trim();

					// Each word goes to the first empty field whose test accepts it, in this
					// order: year, make, make with a trailing *, model, model with a trailing *,
					// description, owner code, navigator number, formula code, owner code 1. Later
					// words never replace a field that is already filled.
					if (parts[i].Length > 0) {

						// anything that is all digits and identified as a year
						if ( string.IsNullOrEmpty(year) && Data.SearchForm.IsYear(parts[i]))
						{
							year = parts[i];
							anythingMatched = true;
						}
						// anything is a make
						else if (string.IsNullOrEmpty(manufacturer) && Data.SearchForm.IsMake(parts[i]))
						{
							manufacturer = parts[i];
							anythingMatched = true;
						}
						// anything is a wildcard make
						else if (string.IsNullOrEmpty(manufacturer) && Data.SearchForm.IsMake(parts[i] + "*"))
						{
							manufacturer = parts[i] + "*";
							anythingMatched = true;
						}
						// anything is a model
						else if (string.IsNullOrEmpty(model) && Data.SearchForm.IsModel(parts[i]))
						{
							model = parts[i];
							anythingMatched = true;
						}
						// anything is a wildcard model
						else if (string.IsNullOrEmpty(model) && Data.SearchForm.IsModel(parts[i] + "*"))
						{
							model = parts[i] + "*";
							anythingMatched = true;
						}

						// anything is a color description
						else if (string.IsNullOrEmpty(description) && Data.SearchForm.IsColorDescription("*" + parts[i] + "*"))
						{
							// The description is stored with * on both sides, as it was tested,
							// for a contains-style match.
							description = "*" + parts[i] + "*";
							anythingMatched = true;
						}

						// anything is a owner color code (owner color code is blank)
						else if (string.IsNullOrEmpty(ownerColorCode) && Data.SearchForm.IsOwnerColorCode(parts[i]))
						{
							ownerColorCode = parts[i];
							anythingMatched = true;
						}

						// anything is a navigator number (navigator number is blank)
						else if (string.IsNullOrEmpty(navigatorNumber) && Data.SearchForm.IsNavigatorNumber(parts[i]))
						{
							navigatorNumber = parts[i];
							anythingMatched = true;
						}

						// anything is a formula code
						else if (string.IsNullOrEmpty(formulaCode) && Data.SearchForm.IsFormulaCode(parts[i]))
						{
							formulaCode = parts[i];
							anythingMatched = true;
						}

						// anything is a owner color code (ownerColorCode1 is blank)
						else if (string.IsNullOrEmpty(ownerColorCode_1) && Data.SearchForm.IsOwnerColorCode_1(parts[i]))
						{
							ownerColorCode_1 = parts[i];
							anythingMatched = true;
						}
						
					}
                }

                // If none of the words fit any field, no query is run.
                if (!anythingMatched)
                {
                    return new NoResults().Run(WorkFlow);
                }
            }

			// From here on, an empty criterion is passed to the query as null.
			if (manufacturer.Length == 0) manufacturer = null;
            if (ownerColorCode_1.Length == 0) ownerColorCode_1 = null;
            if (ownerColorCode_2.Length == 0) ownerColorCode_2 = null;
            if (ownerColorCode.Length == 0) ownerColorCode = null;
            if (year.Length == 0) year = null;
            if (description.Length == 0) description = null;
            if (location.Length == 0) location = null;
            if (formulaCode.Length == 0) formulaCode = null;
			if (navigatorNumber.Length == 0) navigatorNumber = null;
            if (model.Length == 0) model = null;
            if (colorFamily.Length == 0) colorFamily = null;
            if (paintSystemNumber.Length == 0) paintSystemNumber = null;

            Model.Items.AddRange(Data.UsageResults.SearchUsage(manufacturer, ownerColorCode, ownerColorCode_1, ownerColorCode_2, year, description,
                location, formulaCode, navigatorNumber, colorFamily, model, paintSystemNumber));

            // if we couldn't find it by description and we had a brand, then look for just a brand match
            if (Model.Items.Count == 0 && !string.IsNullOrEmpty(description) && !string.IsNullOrEmpty(manufacturer))
            {
                // Retried only when the first query found nothing and both description and make
                // were given; all other criteria stay the same.
                description = null;
                Model.Items.AddRange(Data.UsageResults.SearchUsage(manufacturer, ownerColorCode, ownerColorCode_1, ownerColorCode_2, year, description,
                location, formulaCode, navigatorNumber, colorFamily, model, paintSystemNumber));
            }

            View.BindingSource1.DataSource = Model;
            // The grid binds to the model's BindingListItems view rather than to Items.
            View.BindingSource1.DataMember = "BindingListItems";

			// Edit tracking is only set up for the DRAREBEX brand; without it, ListChanged does
			// not feed resultChanges.
			if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.DRAREBEX)
			{
                this.usageResultList = Model.BindingListItems;
				// A snapshot of each row from ObjectCopier.Clone, stored in list order, serves as
				// the before-values for edit comparison by index.
				originalUsageResult = CopyUsageResult(usageResultList);
				Model.BindingListItems.ListChanged += new ListChangedEventHandler(UsageResultListItems_ListChanged);
			}

			View.OnSelectionChanged += new SelectionChangedEventHandler(view_OnSelectionChanged);

            bool emptyFormulasListed = false;

            // The handlers above are already attached, but no view is rendered on these early
            // returns.
            if (Model.Items.Count == 0)
            {
                return new NoResults().Run(WorkFlow);
            }
            else
            {
                // A single result skips the grid unless it is the configured empty-formula
                // placeholder or, when it is not dual tone, it has accent colours.
                if (Model.Items.Count == 1)
                {
                    Models.UsageResults result = Model.Items[0];

                    if (ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ListEmptyFormulas == true)
                    {
                        if (result.FormulaCode == ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ListEmptyFormulasIdentifier)
                        {
                            emptyFormulasListed = true;
                        }
                    }
                    // The position is compared case-insensitively, so "Dual Tone" also goes to the
                    // accent colour step.
                    if (string.Compare(result.Position, "dual tone", true) == 0 && !emptyFormulasListed)
                    {
                        return new AccentColors().Run(WorkFlow, result);
                    }
                    else if (!result.HasAccentColors && !emptyFormulasListed)
                    {
                        return new Variants().Run(WorkFlow, Model.Items[0]);
                    }
                }

				// Only CoatingsOnline shows the region filter, which starts on the translated
				// "All".
				if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.CoatingsOnline)
				{
					RegionNameSelect.RegionName = Translation.Translate.Text("All");
                    View.RegionNamesBindingSource.DataSource = RegionNameSelect;
                    View.LoadRegionNames( Data.UsageResults.RegionNames );
				}

                DRANEBEX.Renderer.RenderView(View);

                // Status is whatever the grid's actions left in it while the view was shown.
                return Status;
            }
        }

		/// <summary>
		/// Only ItemChanged events are checked; additions, removals and resets are ignored.
		/// </summary>
		void UsageResultListItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            string test = e.ListChangedType.ToString();

            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                ObjectView<Models.UsageResults> updatedView = usageResultList[e.NewIndex];
                Models.UsageResults usageResults = updatedView.Object;
                // The edited row and the snapshot are matched by the same index, e.NewIndex.
                Models.UsageResults formerUsageResults = originalUsageResult[e.NewIndex];
                CheckForChanges(usageResults, formerUsageResults, e.NewIndex);
            }
        }

		/// <summary>
		/// Builds the list of before-values used by the edit checks.
		/// </summary>
		List<Models.UsageResults> CopyUsageResult(BindingListView<Models.UsageResults> bindingListView)
        {
            List<Models.UsageResults> orlist = new List<Models.UsageResults>();
            foreach (ObjectView<Models.UsageResults> ur in bindingListView)
            {
                Models.UsageResults l_flat_usageResult = ObjectCopier.Clone<Models.UsageResults>(ur.Object);

                orlist.Add(l_flat_usageResult);
            }
            return orlist;
        }

        private void View_OnAction(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;

            switch (ActionId)
            {
                case Actions.UsageResults.AccentColors:
                    Status = new AccentColors().Run(this.WorkFlow, this.SelectedUsage);
                    if (!ProcessStandardStatus())
                    {
                        throw new System.Exception(string.Format(Translation.Translate.Text("Unexpected work flow status {0}"), Status.WorkFlowStatus.ToString()));
                    }
                    break;

                // The configured empty-formula placeholder row leads to NoResults instead of
                // Variants.
                case Actions.UsageResults.Select:
					bool id = false;
					if (ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ListEmptyFormulas == true)
					{
						if (SelectedUsage.FormulaCode == ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ListEmptyFormulasIdentifier)
						{
							id = true;
						}
					}
					if (id)
					{
						Status = new NoResults().Run(this.WorkFlow);
					}
					else
					{
						Status = new Variants().Run(this.WorkFlow, this.SelectedUsage);
                    }

					if (!ProcessStandardStatus())
                    {
                        throw new System.Exception(string.Format(Translation.Translate.Text("Unexpected work flow status {0}"), Status.WorkFlowStatus.ToString()));
                    }
                    break;

                case Actions.UsageResults.ShowHideDetails:
                    View.ViewAdjust(2);
                    break;

                case Actions.UsageResults.Save:
                    // Nothing happens unless at least one edit was recorded and the data layer's
                    // modified flag is set.
                    if (Data.UsageResults.IsDataModified && resultChanges.Count > 0  )
                    {
                        Data.UsageResults.SaveUsageLookup(resultChanges);
                        // A new controller reruns the original search, so the grid shows the saved
                        // data.
                        Status = new UsageResults().Run(this.WorkFlow, originalSearchForm);
                    }
                    
                    break;
				case Actions.UsageResults.CheckForChanges:
					// Relies on the static SelectedIndex to find the matching snapshot row.
					CheckForChanges(SelectedUsage, originalUsageResult[SelectedIndex], SelectedIndex);
					break;
				case Actions.UsageResults.RegionNameChanged:
					ApplyRegionNameFilter();
					break;
                default:
                    View.CloseView();
                    break;
            }
        }

        void view_OnSelectionChanged(IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            // Selection events that carry the model itself are ignored; otherwise the item is
            // expected to be an ObjectView row.
            if (Model == SelectedItem)
                return;

			this.SelectedUsage = ((ObjectView<Models.UsageResults>)SelectedItem).Object;

			if (SelectedUsage != null)
			{
				if (SelectedUsage.HasAccentColors)
				{
					View.ViewAdjust(1);
				}
				else
				{
					View.ViewAdjust(0);
				}
			}
        }

        /// <summary>
        /// Records nuUsage only when CompareUsageEdits reports that it differs from oldUsage, then
        /// flags unsaved data and adjusts the view with mode 3.
        /// </summary>
        private void CheckForChanges(Models.UsageResults nuUsage, Models.UsageResults oldUsage, int originalIndex)
        {
            if (!Data.UsageResults.CompareUsageEdits(oldUsage, nuUsage))
            {
                // Removing and re-adding keeps one entry per row object, moved to the end of the
                // list.
                if (resultChanges.Contains(nuUsage))
                {
                    resultChanges.Remove(nuUsage);
                }
                // The row's grid index is written into DatabaseId before it is queued.
                nuUsage.DatabaseId = originalIndex;
                resultChanges.Add(nuUsage);
                Data.UsageResults.IsDataModified = true;
                View.ViewAdjust(3);
            }
        }

		private void ApplyRegionNameFilter()
		{
			if (RegionNameSelect == null) return;

			// The translated "All" is matched case-insensitively and clears the filter by
			// accepting every row; any other name keeps rows whose RegionName matches it, ignoring
			// case.
			if ( string.Compare( RegionNameSelect.RegionName, Translation.Translate.Text("All"), true) == 0)
			{
                // All
                ((MixLogic.ColorSearch.Models.UsageResults)Model).BindingListItems.ApplyFilter( (ur) => { return true; } );
			}
			else
			{
                ((MixLogic.ColorSearch.Models.UsageResults)Model).BindingListItems.ApplyFilter((ur) => { if (ur.RegionName.Equals(RegionNameSelect.RegionName, System.StringComparison.CurrentCultureIgnoreCase)) return true; else return false; } );
            }
		}

	}
}
