/*
 * Lets the user pick a mixing ratio for a colour variant or an existing mix, and routes the
 * outcome by workflow. Colour search and custom colour go to amount entry, adding a colour to a
 * job returns a result marked Done, and MakeRTS changes and commits the mix. A per-paint-system
 * file in the settings folder stores the UniqueId of a default ratio. When that ID matches a
 * listed ratio, Run proceeds with it without showing the view; the EditDefault and RemoveDefault
 * actions rewrite or delete the file. The selection handler keeps CurrentRatio for the action
 * handler. Variant is set only by the first Run overload and Mix only by the second; the MakeRTS
 * paths read Mix and the others read Variant.
 */
namespace MixLogic.ColorSearch.Controllers
{
	using MixLogic.ColorSearch.Models;
	using System;
	using System.Collections.Generic;
	using Translation;
	using ConfigurationSettings;
	using DRANEBEX;
	using ApplicationIntegration;
	using ApplicationIntegration.UserInformation;
    using UserData;
    using static UserData.Manager;
    using System.IO;
    using SoftwareSubscription;

    class ColorSearchRatioSelector : MVC.Controller
    {
        public Models.ColorSearchRatioSelector CurrentRatio { get; set; }
        public MixLogic.WorkFlow WorkFlow { get; set; }
        Models.Variants Variant { get; set; }
        Mix Mix { get; set; }
        /// <summary>
        /// Starts at zero and is set to 1 only by the variant overload; View_OnUpdateViewState
        /// hands it to the view, and the mix overload never subscribes to that event.
        /// </summary>
        private UInt64 ViewState = UInt64.MinValue;
		/// <summary>
		/// The listed ratio whose UniqueId matches the default file's first line, ignoring case; it
		/// stays null with no file, an empty line or no match.
		/// </summary>
		Models.ColorSearchRatioSelector DefaultRatio { get; set; }

		public MVC.ControllerStatus Run(MixLogic.WorkFlow WorkFlow, MixLogic.ColorSearch.Models.Variants Variant, bool SkipColorRTS)
		{
            // Trial versions never see the selector and go straight to amount entry with no ratio;
            // a colour added to a job goes back to the job editor with no ratio, as a skip does.
            if (SubscriptionInformation.IsTrialVersion)
            {
                if (WorkFlow == MixLogic.WorkFlow.AddColorToJob)
                    return new MVC.ControllerStatus { Result = MixLogic.CrossOver.Data.CalculateRatioFormula(Variant), WorkFlowStatus = MVC.ControllerStatus.eStatus.Done };
                string userName = Requests.GetUserInformation != null ? Requests.GetUserInformation().UserName : string.Empty;
                return new MixAmount().Run_BeforeJob(WorkFlow, MixLogic.CrossOver.Data.Create_Mix(Variant, null, MixLogic.RegionalSettings.PriceRegion, MixLogic.RegionalSettings.OnlyWaterExempt, userName));
            }
            else
            {
                ViewState = 1UL;

                // Default ratio file name
                var fileName = ConfigurationSettings.FilesAndFolders.SettingsFolder + "\\" + Variant.UsageResult.PaintSystemNumber + ".v1.DefaultRatio";

                // Check if we already have a specified default
                string pricingArea = string.Empty;
                // Only the first line is read. A missing file leaves pricingArea empty, and
                // ReadLine on an empty file yields null, which the next check turns back into an
                // empty string.
                if (File.Exists(fileName))
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fileName))
                        pricingArea = sr.ReadLine();

                if (string.IsNullOrEmpty(pricingArea))
                    pricingArea = string.Empty;

                this.Variant = Variant;
                this.WorkFlow = WorkFlow;
                Models.ColorSearchRatioSelector model = new Models.ColorSearchRatioSelector();
                base.Model = model;

                List<Models.ColorSearchRatioSelector> structs = Data.ColorSearchRatioSelector.ColorRatios(Variant);
                ((Models.ColorSearchRatioSelector)base.Model).Items.AddRange(structs);

                // The break keeps the first match; a stored ID in any letter case matches, since
                // the comparison ignores case.
                foreach (var structColor in structs)
                {
                    // if we are using the default ratio
                    if (string.Compare(structColor.UniqueId, pricingArea, true) == 0)
                    {
                        DefaultRatio = structColor;
                        break;
                    }
                }

                // With no ratios DefaultRatio is also null, so this forces the skip branch below
                // whatever the caller passed.
                if (structs.Count == 0)
                {
                    // if we don't have any ratios then go ahead and bypass the selector
                    SkipColorRTS = true;
                }

                // The view is created and wired even on the default and skip paths, because those
                // paths may still render it, or close it in SkipRTS.
                Views.ColorSearchRatioSelector view = new Views.ColorSearchRatioSelector();

                base.View = view;
                base.View.OnUpdateViewState += new MVC.UpdateViewStateEventHandler(View_OnUpdateViewState);
                base.View.OnAction += new MVC.ActionEventHandler(View_OnAction);
                base.View.OnSelectionChanged += new MVC.SelectionChangedEventHandler(View_OnSelectionChanged);

                base.View.BindingSource1.DataSource = base.Model;
                base.View.BindingSource1.DataMember = "BindingListItems";

                // Precedence is default ratio first, then skip, then showing the selector.
                if (DefaultRatio != null)
                {
                    AddDefaultRatio();
                    // If the amount step came back asking to edit the ratio, the action code is
                    // cleared and the selector is shown. Otherwise a BackUp status gets one more
                    // step added to NavigateBackCount before standard processing.
                    if (base.Status.ActionCode == (int)MVC.ControllerStatus.Actions.EditConversionRatioSelected)
                    {
                        base.Status.ActionCode = 0;
                        DRANEBEX.Renderer.RenderView(base.View);
                    }
                    else
                    {
                        if (base.Status.WorkFlowStatus == MVC.ControllerStatus.eStatus.BackUp)
                            base.Status.NavigateBackCount++;

                        base.ProcessStandardStatus();
                    }
                }
                else if (SkipColorRTS)
                {
                    // DefaultRatio is null on this branch, so SkipRTS passes no ratio to
                    // Create_Mix even though ViewSkipped is true.
                    SkipRTS(true);
                    if (base.Status.ActionCode == (int)MVC.ControllerStatus.Actions.EditConversionRatioSelected)
                    {
                        base.Status.ActionCode = 0;
                        DRANEBEX.Renderer.RenderView(base.View);
                    }
                    else
                    {
                        if (base.Status.WorkFlowStatus == MVC.ControllerStatus.eStatus.BackUp)
                            base.Status.NavigateBackCount++;

                        base.ProcessStandardStatus();
                    }
                }
                else
                {
                    DRANEBEX.Renderer.RenderView(base.View);
                }
            }
            return base.Status;
        }

		/// <summary>
		/// Passes the controller's ViewState out through the parameter, which is 1 after the
		/// variant overload.
		/// </summary>
		void View_OnUpdateViewState(MVC.IView ViewSource, out ulong ViewState)
		{
			ViewState = this.ViewState;
		}

		/// <summary>
		/// Overload used to change the ratio of an existing mix; the solids filters come from the
		/// mix, as the other overload takes them from the variant.
		/// </summary>
		public MVC.ControllerStatus Run(MixLogic.WorkFlow WorkFlow, Mix mix)
		{
			Mix = mix;
			this.WorkFlow = WorkFlow;
			Models.ColorSearchRatioSelector model = new Models.ColorSearchRatioSelector();
			base.Model = model;

			// Both tests ignore case: Solids "xhs" gives IS_High_Solids false and IS_Not_XHS
			// false, and "HIGH SOLIDS" gives true and true.
			bool IS_High_Solids = string.Compare(mix.Solids, "High Solids", true) == 0;

			bool IS_Not_XHS = string.Compare(mix.Solids, "XHS", true) != 0;

			((Models.ColorSearchRatioSelector)base.Model).Items.AddRange(Data.ColorSearchRatioSelector.ColorRatios(Mix.PaintSystemNumber, Mix.PaintSystemDescription, IS_High_Solids, IS_Not_XHS));

			// This overload always renders the selector. It checks no default file, never skips,
			// and does not subscribe to OnUpdateViewState.
			Views.ColorSearchRatioSelector view = new Views.ColorSearchRatioSelector();
			base.View = view;

			base.View.OnAction += new MVC.ActionEventHandler(View_OnAction);
			base.View.OnSelectionChanged += new MVC.SelectionChangedEventHandler(View_OnSelectionChanged);

			base.View.BindingSource1.DataSource = base.Model;
			base.View.BindingSource1.DataMember = "BindingListItems";

			DRANEBEX.Renderer.RenderView(base.View);
			return base.Status;
		}

        /// <summary>
        /// For colour search and custom colour, the amount step runs with DefaultRatio and its
        /// status becomes this controller's. For adding a colour to a job, the Create_Mix output
        /// becomes the result, marked Done; action 1 returns CalculateRatioFormula there instead.
        /// Other workflows leave Status as it was.
        /// </summary>
        private void AddDefaultRatio()
        {
            switch (WorkFlow)
            {
                case MixLogic.WorkFlow.ColorSearch:
                case MixLogic.WorkFlow.CustomColor:
                    string userName = Requests.GetUserInformation != null ? Requests.GetUserInformation().UserName : string.Empty;
                    base.Status = new MixAmount().Run_BeforeJob(WorkFlow, MixLogic.CrossOver.Data.Create_Mix(Variant, DefaultRatio, MixLogic.RegionalSettings.PriceRegion, MixLogic.RegionalSettings.OnlyWaterExempt, userName));
                    break;
                case MixLogic.WorkFlow.AddColorToJob:
                    userName = Requests.GetUserInformation != null ? Requests.GetUserInformation().UserName : string.Empty;
                    base.Status.Result = MixLogic.CrossOver.Data.Create_Mix(Variant, DefaultRatio, MixLogic.RegionalSettings.PriceRegion, MixLogic.RegionalSettings.OnlyWaterExempt, userName);
                    base.Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Done;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// ViewSkipped is true when Run calls this before the view is shown, and false for the
        /// ConversionRatioDefault action. Only when false does the colour-search branch process the
        /// status here; otherwise Run does it.
        /// </summary>
        private void SkipRTS(bool ViewSkipped)
        {
            switch (WorkFlow)
            {
                // No ratio is applied: the variant's formula is returned as Done and the view is
                // closed.
                case MixLogic.WorkFlow.AddColorToJob:
                    base.Status.Result = MixLogic.CrossOver.Data.CalculateRatioFormula(Variant);
                    base.Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Done;
                    base.View.CloseView();
                    break;

                case MixLogic.WorkFlow.ColorSearch:
                case MixLogic.WorkFlow.CustomColor:
                    string userName = Requests.GetUserInformation != null ? Requests.GetUserInformation().UserName : string.Empty;
                    // When ViewSkipped is false, null is passed, so this action never uses a
                    // stored default ratio.
                    base.Status = new MixAmount().Run_BeforeJob(WorkFlow, MixLogic.CrossOver.Data.Create_Mix(Variant, ViewSkipped ? DefaultRatio : null, MixLogic.RegionalSettings.PriceRegion, MixLogic.RegionalSettings.OnlyWaterExempt, userName));
                    if (!ViewSkipped)
                    {
                        if (!ProcessStandardStatus())
                            throw new Exception(string.Format((string)(trx)"Unexpected work flow status {0}", base.Status.WorkFlowStatus.ToString()));
                    }

                    break;
                
                // Clears the mix's ratio: ChangeMixRTS gets no ratio, RatioDescription is emptied
                // and the mix is committed before it becomes the result.
                case MixLogic.WorkFlow.MakeRTS:
                    base.Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Done;
                    MixLogic.CrossOver.Data.ChangeMixRTS(Mix, null, MixLogic.RegionalSettings.PriceRegion, MixLogic.RegionalSettings.OnlyWaterExempt);
                    Mix.RatioDescription = string.Empty;
                    Mix.Commit();
                    base.Status.Result = Mix;
                    if (!ProcessStandardStatus())
                        throw new Exception(string.Format((string)(trx)"Unexpected work flow status {0}", base.Status.WorkFlowStatus.ToString()));
                    break;

                default:
                    break;
            }

            return;
        }
        void View_OnAction(MVC.IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;

            switch (ActionId)
            {
                // Only colour search and custom colour react. The selected ratio's UniqueId
                // overwrites the default file, then amount entry runs with that ratio, so later
                // runs for the same paint system skip the selector.
                case (int)MVC.ControllerStatus.Actions.EditDefault:
                    switch (WorkFlow)
                    {
                        case MixLogic.WorkFlow.ColorSearch:
                        case MixLogic.WorkFlow.CustomColor:
							// Default ratio file name
							var fileName = ConfigurationSettings.FilesAndFolders.SettingsFolder + "\\" + Variant.UsageResult.PaintSystemNumber + ".v1.DefaultRatio";

							using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fileName, false))
								sw.WriteLine(CurrentRatio.UniqueId);

							string userName = Requests.GetUserInformation != null ? Requests.GetUserInformation().UserName : string.Empty;
							base.Status = new MixAmount().Run_BeforeJob(WorkFlow, MixLogic.CrossOver.Data.Create_Mix(Variant, CurrentRatio, MixLogic.RegionalSettings.PriceRegion, MixLogic.RegionalSettings.OnlyWaterExempt, userName));

                            if (!ProcessStandardStatus())
                                throw new Exception(string.Format((string)(trx)"Unexpected work flow status {0}", base.Status.WorkFlowStatus.ToString()));
                            break;

                        default:
                            break;
                    }
                    break;

				// Deletes the default file if present, then continues to amount entry with no
				// ratio; other workflows ignore the action.
				case (int)MVC.ControllerStatus.Actions.RemoveDefault:
					switch (WorkFlow)
					{
						case MixLogic.WorkFlow.ColorSearch:
						case MixLogic.WorkFlow.CustomColor:
							// Default ratio file name
							var fileName = ConfigurationSettings.FilesAndFolders.SettingsFolder + "\\" + Variant.UsageResult.PaintSystemNumber  + ".v1.DefaultRatio";

							if (File.Exists(fileName))
								File.Delete(fileName);

							string userName = Requests.GetUserInformation != null ? Requests.GetUserInformation().UserName : string.Empty;
							base.Status = new MixAmount().Run_BeforeJob(WorkFlow, MixLogic.CrossOver.Data.Create_Mix(Variant, null, MixLogic.RegionalSettings.PriceRegion, MixLogic.RegionalSettings.OnlyWaterExempt, userName));

							if (!ProcessStandardStatus())
								throw new Exception(string.Format((string)(trx)"Unexpected work flow status {0}", base.Status.WorkFlowStatus.ToString()));
							
							break;

						default:
							break;
					}
					break;

                // Applies the current selection per workflow. For MakeRTS the ratio text is stored
                // as the mix's RatioDescription and the mix is committed before standard
                // processing.
                case 1:
                    switch (WorkFlow)
                    {
                        case MixLogic.WorkFlow.AddColorToJob:
                            base.Status.Result = MixLogic.CrossOver.Data.CalculateRatioFormula(Variant, CurrentRatio);
                            base.Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Done;
                            base.View.CloseView();
                            break;

                        case MixLogic.WorkFlow.ColorSearch:
                        case MixLogic.WorkFlow.CustomColor:
                            string userName = Requests.GetUserInformation != null ? Requests.GetUserInformation().UserName : string.Empty;
                            base.Status = new MixAmount().Run_BeforeJob(WorkFlow, MixLogic.CrossOver.Data.Create_Mix(Variant, CurrentRatio, MixLogic.RegionalSettings.PriceRegion, MixLogic.RegionalSettings.OnlyWaterExempt, userName));
                            if (!ProcessStandardStatus())
                                throw new Exception(string.Format((string)(trx)"Unexpected work flow status {0}", base.Status.WorkFlowStatus.ToString()));
                            break;

                        case MixLogic.WorkFlow.MakeRTS:
                            base.Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Done;
                            MixLogic.CrossOver.Data.ChangeMixRTS(Mix, CurrentRatio, MixLogic.RegionalSettings.PriceRegion, MixLogic.RegionalSettings.OnlyWaterExempt);
                            Mix.RatioDescription = CurrentRatio.Ratio;
                            Mix.Commit();
                            base.Status.Result = Mix;
                            if (!ProcessStandardStatus())
                                throw new Exception(string.Format((string)(trx)"Unexpected work flow status {0}", base.Status.WorkFlowStatus.ToString()));
                            break;

                        default:
                            break;
                    }
                  break;

                // Continues without a ratio, as Run's skip path does, but with status processing
                // done inside SkipRTS.
                case (int)MVC.ControllerStatus.Actions.ConversionRatioDefault:
                    SkipRTS(false);
                    break;

                // Any other action closes the selector.
                default:
                    base.View.CloseView();
                    break;
            }
        }

        void View_OnSelectionChanged(MVC.IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            // A selection equal to the model itself leaves CurrentRatio unchanged; otherwise the
            // row wrapper is unwrapped to its ratio.
            if (base.Model != SelectedItem)
            {
                CurrentRatio = ((Equin.ApplicationFramework.ObjectView<Models.ColorSearchRatioSelector>)SelectedItem).Object;    
            }
        }
    }
}
