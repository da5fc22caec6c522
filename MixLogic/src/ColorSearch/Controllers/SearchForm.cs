/*
 * Runs the colour search criteria screen. Run picks one of three view variants, loads the
 * independent autocomplete lists, binds the caller's criteria model and shows the view, or skips
 * straight to UsageResults when a SkipSearchCriteria.ini file is present. User actions come back
 * through View_OnAction. Field edits refresh dependent suggestion lists from a trimmed copy of the
 * criteria built by GetDataForAutoComplete, so the bound model is not altered. Formula code
 * suggestions are fetched on a background thread and marshalled back to the form, and only the
 * newest request may apply its result.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using MVC;
using ConfigurationSettings;

namespace MixLogic.ColorSearch.Controllers
{
	class SearchForm : Controller
	{
		public WorkFlow WorkFlow { get; set; }
		
		/// <summary>
		/// Stores the workflow for later actions, wires the chosen view to View_OnAction, and
		/// returns the Status held after either the view has been rendered or the results step has
		/// run.
		/// </summary>
		public ControllerStatus Run( WorkFlow WorkFlow, Models.SearchForm SearchCriteria, ConfigurationSettings.WorkFlow.SearchForm WhichSearchForm )
		{
			this.WorkFlow = WorkFlow;
			Views.ISearchForm View = null;
			
			// EVVATIX and LandaTor get their own view classes; any other setting falls back to the
			// generic Views.SearchForm.
			if ( WhichSearchForm == ConfigurationSettings.WorkFlow.SearchForm.EVVATIX )
			{
				View = new Views.EVVATIXSearchForm();
			}
			else if ( WhichSearchForm == ConfigurationSettings.WorkFlow.SearchForm.LandaTor )
			{
				View = new Views.LandaTorSearchForm();
			}
			else
			{
				View = new Views.SearchForm();
			}

			this.View = View;
			// The handler is attached before any rendering so that every action raised by the view
			// reaches View_OnAction.
			View.OnAction += new ActionEventHandler(View_OnAction);

			// These lists take no criteria, so they are loaded once up front.
			View.AutoCompleteManufacturerList = Data.SearchForm.AutoCompleteMakeList();
			View.AutoCompleteColorFamilyList = Data.SearchForm.AutoCompleteColorFamilyList();
			View.AutoCompleteNavigatorNumber = Data.SearchForm.AutoCompleteNavigatorNumber();
			View.AutoCompletePaintSystemList = Data.SearchForm.AutoCompletePaintSystemList();
			View.AutoCompleteOwnerColorCode_1List = Data.SearchForm.AutoCompleteOwnerColorCode_1List();
			View.AutoCompleteOwnerColorCode_2List = Data.SearchForm.AutoCompleteOwnerColorCode_2List();

			// The dependent lists start empty and are filled only when the matching field-changed
			// action arrives, because they are narrowed by the other criteria.
			View.AutoCompleteColorCodeList = null;
			View.AutoCompleteDescription = null;
			View.AutoCompleteFormulaCode = null;
			View.AutoCompleteLocation = null;

			Models.SearchForm Model = SearchCriteria;
			this.Model = Model;

			// The view edits the caller's SearchCriteria object directly through this binding, so
			// a later Search or Clear works on the same instance.
			View.MainBindingSource.DataSource = Model;

			// The relative path is resolved against the process working directory; if the file is
			// there, the form is never shown and the given criteria are searched at once.
			if (System.IO.File.Exists("SkipSearchCriteria.ini"))
			{
				Status = new UsageResults().Run(WorkFlow, Model);
				if (!ProcessStandardStatus())
				{
					throw new Exception(String.Format(Translation.Translate.Text("Unexpected work flow status {0}"), Status.WorkFlowStatus.ToString()));
				}
			}
			else
			{
				// Suggestion updates and Search happen only while this view is rendered, through
				// View_OnAction.
				DRANEBEX.Renderer.RenderView(View);
			}

			return Status;
		}

		private void View_OnAction(IView ViewSource, int ActionId)
		{
			// Actions shared by all controllers are handled by the base class first; only the
			// remaining ids reach the switch.
			if (HandleStandardAction(ActionId))
				return;

			switch (ActionId)
			{
				case Actions.SearchForm.ManufacturerChanged:
					// The model list depends on the make, so it is reloaded each time the
					// manufacturer changes.
					String Manufacturer = ((Models.SearchForm)Model).Manufacturer;
					((Views.ISearchForm)View).AutoCompleteModelList = Data.SearchForm.AutoCompleteModelList(Manufacturer);
					break;

				case Actions.SearchForm.PaintSystemChanged:
					Models.SearchForm ModelPS = Model as Models.SearchForm;
					// ActionData carries the selected paint system text, and the matching number
					// is written into the model.
					ModelPS.PaintSystemNumber = Data.SearchForm.GetPaintSystemNumber((string)ViewSource.ActionData);
					break;

				case Actions.SearchForm.OwnerColorCodeChanged:
					string OwnerColorCode = (string)ViewSource.ActionData;
					UpdateOwnerColorCodeOptions(OwnerColorCode);
					break;

				case Actions.SearchForm.OwnerColorCode_1Changed:
					string OwnerColorCode_1 = (string)ViewSource.ActionData;
					UpdateOwnerColorCode_1Options(OwnerColorCode_1);
					break;

				case Actions.SearchForm.ColorDescriptionChanged:
					string ColorDescription = (string)ViewSource.ActionData;
					UpdateColorDescriptionOptions(ColorDescription);
					break;

				case Actions.SearchForm.FormulaCodeChanged:
					string FormulaCode = (string)ViewSource.ActionData;
					UpdateFormulaCodeOptions(FormulaCode);
					break;

				case Actions.SearchForm.LocationChanged:
					string Location = (string)ViewSource.ActionData;
					UpdateLocationOptions(Location);
					break;
					
				case Actions.SearchForm.Search:
					// Runs the results step with the live bound model; any status
					// ProcessStandardStatus does not accept is turned into an exception.
					Status = new UsageResults().Run(WorkFlow, (Models.SearchForm) Model);
					if (!ProcessStandardStatus())
					{
						throw new Exception(String.Format(Translation.Translate.Text("Unexpected work flow status {0}"), Status.WorkFlowStatus.ToString()));
					}
					break;
					
				case Actions.SearchForm.Clear:
					Models.SearchForm Model1 = Model as Models.SearchForm;
					Views.ISearchForm View1 = View as Views.ISearchForm;

					// Fields are reset to String.Empty rather than null because UsageResults.Run
					// calls Trim on each of them.
					Model1.OwnerColorCode = String.Empty;
					Model1.OwnerColorCode_1 = String.Empty;
					Model1.OwnerColorCode_2 = String.Empty;
					Model1.OwnerColorCode_3 = String.Empty;
					Model1.OwnerColorCode_4 = String.Empty;
					Model1.OwnerColorCode_5 = String.Empty;
					Model1.Description = String.Empty;
					Model1.FormulaCode = String.Empty;
					Model1.Location = String.Empty;
					Model1.Manufacturer = String.Empty;
					Model1.ColorChipNumber = String.Empty;
					Model1.Year = String.Empty;
					Model1.KeyWords = String.Empty;
					Model1.PaintSystem = String.Empty;
					Model1.PaintSystemNumber = String.Empty;
					Model1.ColorFamily = String.Empty;
					// The binding is refreshed after all fields are reset so the controls show the
					// cleared values.
					View.RefreshBindingSource1();
					View1.AutoCompleteColorCodeList = null;
					View1.AutoCompleteOwnerColorCode_1List = null;
					View1.AutoCompleteDescription = null;
					View1.AutoCompleteFormulaCode = null;
					View1.AutoCompleteLocation = null;
					break;
					
				// Any action id not listed here closes the form.
				default:
					View.CloseView();
					break;
			}
		}

		private void UpdateOwnerColorCodeOptions(string OwnerColorCode)
		{
			// The field's own text is cleared in the copy before the query, so the list is
			// narrowed only by the other criteria and not by the text being typed.
			Views.ISearchForm View = this.View as Views.ISearchForm;

			Models.SearchForm Sf = GetDataForAutoComplete();
			if (Sf != null)
			{
				Sf.OwnerColorCode = null;
				View.AutoCompleteColorCodeList = Data.SearchForm.AutoCompleteOwnerColorCodeList(Sf);
			}
			else
			{
				View.AutoCompleteColorCodeList = null;
			}
		}

		private void UpdateOwnerColorCode_1Options( string OwnerColorCode_1 )
		{
			Views.ISearchForm View = this.View as Views.ISearchForm;

			Models.SearchForm Sf = GetDataForAutoComplete();
			if (Sf != null)
			{
				Sf.OwnerColorCode_1 = null;
				View.AutoCompleteOwnerColorCode_1List = Data.SearchForm.AutoCompleteOwnerColorCode_1List(Sf);
			}
			else
			{
				View.AutoCompleteOwnerColorCode_1List = null;
			}
		}

		private void UpdateOwnerColorCode_2Options( string OwnerColorCode_2 )
		{
			Views.ISearchForm View = this.View as Views.ISearchForm;

			Models.SearchForm Sf = GetDataForAutoComplete();
			if (Sf != null)
			{
				Sf.OwnerColorCode_2 = null;
				View.AutoCompleteOwnerColorCode_2List = Data.SearchForm.AutoCompleteOwnerColorCode_2List(Sf);
			}
			else
			{
				View.AutoCompleteOwnerColorCode_2List = null;
			}
		}

		private void UpdateColorDescriptionOptions( string ColorDescription )
		{
			Views.ISearchForm View = this.View as Views.ISearchForm;

			Models.SearchForm Sf = GetDataForAutoComplete();
			if (Sf != null)
			{
				Sf.Description = null;
				View.AutoCompleteDescription = Data.SearchForm.AutoCompleteColorDescription(Sf);
			}
			else
			{
				View.AutoCompleteDescription = null;
			}
		}

		private void UpdateFormulaCodeOptions( string FormulaCode )
		{
			Views.ISearchForm View = this.View as Views.ISearchForm;

			Models.SearchForm Sf = GetDataForAutoComplete();

			// The lookup starts its own thread in the constructor; this method returns at once and
			// does not keep the object.
			FormulaCodeLookupClass flc = new FormulaCodeLookupClass( FormulaCode, Sf, View);
		}

		/// <summary>
		/// Runs one formula code suggestion query off the UI thread and then applies the result to
		/// the view on the UI thread.
		/// </summary>
		private class FormulaCodeLookupClass
		{
			private delegate void delNoParams();
			string FormulaCode = null;
			Models.SearchForm sf = null;
			Views.ISearchForm View = null;

			List<String> Options = null;

			// Only the most recently started lookup may set the suggestions.
			private static int LatestRequest = 0;
			/// <summary>
			/// Each instance takes a ticket number when it is created; if lookups 1 and 2 are
			/// started and 1 finishes last, Update sees 1 ≠ 2 and discards it.
			/// </summary>
			private int RequestId = 0;

			public FormulaCodeLookupClass(string FormulaCode, Models.SearchForm sf, Views.ISearchForm View)
			{
				this.FormulaCode = FormulaCode;
				this.sf = sf;
				this.View = View;
				// Interlocked keeps ticket numbers unique even when lookups are started close
				// together.
				this.RequestId = System.Threading.Interlocked.Increment(ref LatestRequest);
				System.Threading.Thread t = new System.Threading.Thread( new System.Threading.ThreadStart(doit));
				t.Start();
			}

			void doit()
			{
				if (sf != null)
				{
					sf.FormulaCode = null;
					// sf is the private copy from GetDataForAutoComplete, so clearing FormulaCode
					// here on the worker thread does not touch the bound model.
					Options = Data.SearchForm.AutoCompleteMainMixLogicCode(sf);
				}
				else
				{
					Options = null;
				}
				// The view is assumed to be a Form; Invoke runs Update on its UI thread, because
				// the suggestion list is a UI property.
				Form form = (Form)View;
				try
				{
					// If the form closes between the check and Invoke, the exceptions below are
					// swallowed so the worker thread ends quietly.
					if (!form.IsDisposed)
						form.Invoke(new delNoParams(Update));
				}
				catch (ObjectDisposedException)
				{
				}
				catch (InvalidOperationException)
				{
				}
			}

			void Update()
			{
				// VolatileRead picks up the latest ticket written by other threads; an outdated
				// request leaves the current suggestions untouched.
				if (RequestId != System.Threading.Thread.VolatileRead(ref LatestRequest))
					return;
				View.AutoCompleteFormulaCode = Options;
			}
		}

		private void UpdateLocationOptions( string Location )
		{
			Views.ISearchForm View = this.View as Views.ISearchForm;

			Models.SearchForm Sf = GetDataForAutoComplete();
			if (Sf != null)
			{
				Sf.Location = null;
				View.AutoCompleteLocation = Data.SearchForm.AutoCompletePosition(Sf);
			}
			else
			{
				View.AutoCompleteLocation = null;
			}
		}

		/// <summary>
		/// Reading nul returns null and adds one to Count, so each field that
		/// GetDataForAutoComplete blanks raises the count by one.
		/// </summary>
		private class NullCounter
		{
			public int Count = 0;
			public string nul
			{
				get
				{
					Count++;
					return null;
				}
			}
		}
		/// <summary>
		/// Builds a new criteria object from eight fields of the bound model, with text trimmed and
		/// empty text turned into null; callers may change the copy freely.
		/// </summary>
		private Models.SearchForm GetDataForAutoComplete()
		{
			Models.SearchForm sf = this.Model as Models.SearchForm;

			// Only these eight fields are copied; keywords, paint system, colour family and the
			// later owner colour codes are left at the model's defaults.
			Models.SearchForm safc = 
				new Models.SearchForm
				{
					OwnerColorCode_1 = sf.OwnerColorCode_1,
					OwnerColorCode = sf.OwnerColorCode,
					Description = sf.Description,
					FormulaCode = sf.FormulaCode,
					Location = sf.Location,
					Manufacturer = sf.Manufacturer,
					ColorChipNumber = sf.ColorChipNumber,
					Year = sf.Year
				};
			// trim
			if (!String.IsNullOrEmpty(safc.OwnerColorCode_1)) safc.OwnerColorCode_1 = safc.OwnerColorCode_1.Trim();
			if (!String.IsNullOrEmpty(safc.OwnerColorCode)) safc.OwnerColorCode = safc.OwnerColorCode.Trim();
			if (!String.IsNullOrEmpty(safc.Description)) safc.Description = safc.Description.Trim();
			if (!String.IsNullOrEmpty(safc.FormulaCode)) safc.FormulaCode = safc.FormulaCode.Trim();
			if (!String.IsNullOrEmpty(safc.Location)) safc.Location = safc.Location.Trim();
			if (!String.IsNullOrEmpty(safc.Manufacturer)) safc.Manufacturer = safc.Manufacturer.Trim();
			if (!String.IsNullOrEmpty(safc.ColorChipNumber)) safc.ColorChipNumber = safc.ColorChipNumber.Trim();
			if (!String.IsNullOrEmpty(safc.Year)) safc.Year = safc.Year.Trim();

			// Trimming runs first, so a value of only spaces, such as "  ", becomes "" and is then
			// nulled here.
			NullCounter counter = new NullCounter();
			// null empty strings
			if (String.IsNullOrEmpty(safc.OwnerColorCode_1)) safc.OwnerColorCode_1 = counter.nul;
			if (String.IsNullOrEmpty(safc.OwnerColorCode)) safc.OwnerColorCode = counter.nul;
			if (String.IsNullOrEmpty(safc.Description)) safc.Description = counter.nul;
			if (String.IsNullOrEmpty(safc.FormulaCode)) safc.FormulaCode = counter.nul;
			if (String.IsNullOrEmpty(safc.Location)) safc.Location = counter.nul;
			if (String.IsNullOrEmpty(safc.Manufacturer)) safc.Manufacturer = counter.nul;
			if (String.IsNullOrEmpty(safc.ColorChipNumber)) safc.ColorChipNumber = counter.nul;
			if (String.IsNullOrEmpty(safc.Year)) safc.Year = counter.nul;
			return safc;
		}
	}
}
